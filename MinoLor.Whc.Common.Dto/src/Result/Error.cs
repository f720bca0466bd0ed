using System;

namespace MinoLor.Whc.Common.Dto.Result
{
    /// <summary>
    /// Error entry carried in an operation result; each constructor fills only some fields, so Key
    /// or Message may be null depending on which one is used.
    /// </summary>
    public class Error
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public Error()
        {
            // Only the parameterless constructor sets Key to empty; the other two leave it null.
            Key = string.Empty;
            Message = "Неизвестная ошибка";
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="message"></param>
        public Error(string message)
        {
            Message = message;
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="e"></param>
        public Error(Exception e)
        {
            Message = e.Message;
        }

        /// <summary>
        /// Code starts empty for every constructor.
        /// </summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>
        /// Ключ ошибки
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Описание ошибки
        /// </summary>
        public string Message { get; set; }
    }
}
