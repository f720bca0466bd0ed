/*
 * An error with a key and a message. The parameterless constructor sets an empty Key and a default
 * text. The string and Exception constructors set only Message, so Key stays null, and the
 * Exception one copies e.Message.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;

    public class BaseError
    {
        public BaseError()
        {
            Key = string.Empty;
            Message = "Неизвестная ошибка";
        }

        public BaseError(string message)
        {
            Message = message;
        }

        public BaseError(Exception e)
        {
            Message = e.Message;
        }

        public string Key { get; set; }
        public string Message { get; set; }
    }
}
