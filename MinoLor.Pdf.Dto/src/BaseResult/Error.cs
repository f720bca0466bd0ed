/*
 * Holds one error message, set directly or copied from an exception's Message.
 */
using System;

namespace MinoLor.Pdf.Dto.BaseResult
{
    public class Error
    {
        public Error()
        {

        }

        public Error(string message)
        {
            Message = message;
        }

        /// <summary>
        /// Copies only Message; a null e throws NullReferenceException.
        /// </summary>
        public Error(Exception e)
        {
            Message = e.Message;
        }

        public string Message { get; set; }
    }
}
