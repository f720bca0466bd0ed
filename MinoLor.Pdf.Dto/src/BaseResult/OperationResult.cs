/*
 * Non-generic result envelope holding an error list and a status that StringEnumConverter writes
 * by name; the static factories build either error or success instances.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace MinoLor.Pdf.Dto.BaseResult
{
    public class OperationResult
    {
        [JsonProperty("Errors")]
        public Error[] Errors { get; set; }

        [JsonProperty("Result")]
        public ResultType Result { get; set; }

        /// <summary>
        /// This property has no JsonProperty attribute, so Newtonsoft serializes it as requestId,
        /// and these factories leave it null.
        /// </summary>
        public string requestId { get; set; }

        public static OperationResult Error(string errorText)
        {
            var result = new OperationResult();
            result.Errors = new[]
               {
                    new Error(errorText)
                };
            result.Result = ResultType.Error;
            return result;
        }

        public static OperationResult Error(Exception e)
        {
            return Error(e.Message);
        }

        /// <summary>
        /// Stores the caller's array reference as given.
        /// </summary>
        public static OperationResult Error(Error[] errors)
        {
            return new OperationResult
            {
                Errors = errors,
                Result = ResultType.Error
            };
        }

        /// <summary>
        /// On success Errors stays null, not an empty array.
        /// </summary>
        public static OperationResult Success()
        {
            return new OperationResult
            {
                Result = ResultType.Success
            };
        }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum ResultType
    {
        /// <summary>
        /// This is the zero value, so a result whose Result was never set reads as Unknown.
        /// </summary>
        Unknown = 0,
        Success = 1,
        Error = 2
    }
}
