using System;

namespace MinoLor.Whc.Common.Dto.Reference
{
    /// <summary>
    /// Справочное значение с кодом
    /// </summary>
    public class ReferenceCodeValue : ReferenceValue
    {
        /// <summary>
        /// Code is a plain string here and may be null; nothing initialises it.
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// Справочное значение
    /// </summary>
    public class ReferenceValue
    {
        /// <summary>
        /// No constructor, so Id is 0, Guid is Guid.Empty and Name is null until set.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
    }
}
