namespace MinoLor.Whc.Common.Dto.Base.ModelState
{
    /// <summary>
    /// Состояние модели
    /// </summary>
    public enum DocumentState
    {
        /// <summary>
        /// Чтение документа
        /// </summary>
        Read = 0,
        /// <summary>
        /// Создание документа
        /// </summary>
        Create = 1,
        /// <summary>
        /// Изменение документа
        /// </summary>
        Update = 2,
        /// <summary>
        /// Удаление документа
        /// </summary>
        Delete = 3
    }

    /// <summary>
    /// Интерфейс состояния модели
    /// </summary>
    public interface IDocumentState
    {
        /// <summary>
        /// Состояние модели
        /// </summary>
        DocumentState State { get; set; }
    }
}
