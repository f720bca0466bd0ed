using System;

namespace MinoLor.Whc.Emd.Dto.Base
{
    /// <summary>
    /// Implements UID by boxing Id, so UID equals Id and is 0 until Id is set.
    /// </summary>
    [Serializable]
    public abstract class BaseModelInt : BaseModel
    {
        /// <summary>
        /// Id документа. Автоинкримент.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Переопределенный UId для типа BaseModelInt, где UId == Int
        /// </summary>
        public override object UID => Id;
    }
}
