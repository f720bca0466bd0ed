/*
 * Generic result that adds a Data payload; its static factories return OperationResult<T> and,
 * unlike the base ones, set requestId, which defaults to an empty string.
 */
using Newtonsoft.Json;

namespace MinoLor.Pdf.Dto.BaseResult
{
    public class OperationResult<T>: OperationResult
    {
        [JsonProperty("Data")]
        public T Data { get; set; }

        /// <summary>
        /// Because data and reqId are optional, Error("x") gives Data = default(T), requestId = ""
        /// and a single Error with message "x".
        /// </summary>
        public static OperationResult<T> Error(string errorText, T data = default, string reqId = "")
        {
            var result = new OperationResult<T>();
            result.Data = data;
            result.requestId = reqId;
            result.Errors = new[]{
                    new Error(errorText)
                };
            result.Result = ResultType.Error;
            return result;
        }

        public static OperationResult<T> Error(System.Exception e, T data = default)
        {
            // Adds a fixed service-error prefix before the message; requestId falls back to "".
            return OperationResult<T>.Error("Ошибка сервиса взаимодействия: " + e.Message, data);
        }

        public static OperationResult<T> Error(Error[] errors, T data = default, string reqId = "")
        {
            return new OperationResult<T>
            {
                Data = data,
                requestId = reqId,
                Errors = errors,
                Result = ResultType.Error
            };
        }

        /// <summary>
        /// Errors is left null, so only Result marks success.
        /// </summary>
        public static OperationResult<T> Success(T data = default, string reqId = "")
        {
            return new OperationResult<T>
            {
                Data = data,
                requestId = reqId,
                Result = ResultType.Success
            };
        }
    }
}
