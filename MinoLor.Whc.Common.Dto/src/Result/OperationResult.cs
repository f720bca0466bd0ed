using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
namespace MinoLor.Whc.Common.Dto.Result
{
    /// <summary>
    /// Результат выполнения операции
    /// </summary>
    public class OperationResult<T>
    {
        /// <summary>
        /// Результат выполнения
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ResultType Result { get; set; }
        /// <summary>
        /// Список ошибок
        /// </summary>
        public Error[] Errors { get; set; }
        /// <summary>
        /// Возвращаемые данные
        /// </summary>
        public T Data { get; set; }
        /// <summary>
        /// Общее кол-во записей
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Возвращает данные об ошибке
        /// </summary>
        /// <param name="errorText">Текст ошибки</param>
        /// <param name="data">Возвращаемые данные</param>
        /// <returns></returns>
        public static OperationResult<T> Error(string errorText, T data = default)
        {
            // Key stays empty here because the parameterless Error constructor runs before Message
            // is overwritten.
            return Error(new Error[] { new Error() { Message = errorText } }, data);
        }

        /// <summary>
        /// Возвращает данные об ошибке
        /// </summary>
        /// <param name="ex">Возникшая при выполнении ошибка</param>
        /// <param name="data">Возвращаемые данные</param>
        /// <returns></returns>
        public static OperationResult<T> Error(Exception ex, T data = default)
        {
            // The exception chain is flattened into several Error entries rather than one combined
            // message.
            return Error(GetErrorMessage(ex), data);
        }

        /// <summary>
        /// Возвращает данные об ошибке
        /// </summary>
        /// <param name="errors">Список ошибок</param>
        /// <param name="data">Возвращаемые данные</param>
        /// <returns></returns>
        public static OperationResult<T> Error(Error[] errors, T data = default)
        {
            // All Error overloads end here; Count is left at 0 and Errors is stored as passed, so
            // a null array stays null.
            return new OperationResult<T> { Result = ResultType.Error, Data = data, Errors = errors };
        }

        /// <summary>
        /// Возвращает данные об успехе
        /// </summary>
        /// <param name="data">Возвращаемые данные</param>
        /// <returns>Результат обработки</returns>
        public static OperationResult<T> Success(T data = default)
        {
            // Errors stays null on success, so callers must not assume an empty array.
            return new OperationResult<T> { Result = ResultType.Success, Data = data };
        }

        /// <summary>
        /// Walks InnerException first, so the innermost message comes first and the outermost last.
        /// Example: outer A wrapping B wrapping C gives [C, B, A].
        /// </summary>
        private static Error[] GetErrorMessage(Exception ex)
        {
            var result = new List<Error>();

            if (ex.InnerException != null)
                result.AddRange(GetErrorMessage(ex.InnerException));

            // Key is set to null explicitly, overriding the empty string from the parameterless
            // constructor.
            result.Add(new Error() {  Key = null, Message = ex.Message});
            return result.ToArray();
        }

    }
    /// <summary>
    /// Результат обработки операции
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// Default value of an unset Result, so a result built without the factories reads as
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Операция выполнена успешно
        /// </summary>
        Success = 1,
        /// <summary>
        /// Операция выполнена неудачно
        /// </summary>
        Error = 2
    }
}
