/*
 * Generic envelope pairing a payload with an array of errors, built through its static factories.
 * Success leaves Errors null, and each Error overload ends in the Error(Error[]) one; the
 * exception form first flattens the exception chain. RequestUid is not set by any of these
 * factories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoLor.Whc.Common.Dto.Result;

namespace MinoLor.ERP.Dto.Common
{
    public class OperationResult<T>
    {
        public Guid RequestUid { get; set; }

        public Error[] Errors { get; set; }

        public T Data { get; set; }

        public static OperationResult<T> Error(string errorText, T data = default(T))
        {
            return Error(new[] { new Error { Message = errorText } }, data);
        }

        public static OperationResult<T> Error(Exception ex, T data = default(T))
        {
            return Error(GetErrorMessage(ex), data);
        }

        public static OperationResult<T> Error(Error[] errors, T data = default(T))
        {
            return new OperationResult<T> { Data = data, Errors = errors };
        }

        public static OperationResult<T> Success(T data = default(T))
        {
            return new OperationResult<T> { Data = data };
        }

        /// <summary>
        /// Recurses into InnerException before adding its own message, so messages run from
        /// innermost to outermost. For example, A wrapping B wrapping C gives [C, B, A], each with
        /// a null Key.
        /// </summary>
        private static Error[] GetErrorMessage(Exception ex)
        {
            var result = new List<Error>();

            if (ex.InnerException != null)
                result.AddRange(GetErrorMessage(ex.InnerException));

            result.Add(new Error { Key = null, Message = ex.Message });

            return result.ToArray();
        }
    }
}
