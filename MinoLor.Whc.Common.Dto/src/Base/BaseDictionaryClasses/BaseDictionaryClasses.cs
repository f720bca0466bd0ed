using System;
using MinoLor.Whc.Common.Dto.Base.BaseInterfaces;
using System.ComponentModel.DataAnnotations.Schema;
namespace MinoLor.Whc.Common.Dto.Base.BaseDictionaryClasses
{
    /// <summary>
    /// Справочник с числовым кодом
    /// </summary>
    public class ValueDictionary<TCode> : BaseModel, IDictionary<TCode>, ICode<TCode>, IName
    {
        /// <summary>
        /// Инициализация справочника
        /// </summary>
        public ValueDictionary()
        {
            // Code is not initialised, so for a reference type TCode it starts null; for a numeric
            // type it starts 0.
            Name = string.Empty;
        }

        /// <summary>
        /// Имя
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Код
        /// </summary>
        public TCode Code { get; set; }

    }

    /// <summary>
    /// Справочник с числовым кодом и временными периодами
    /// </summary>
    public class DateValueDictionary<TCode> : ValueDictionary<TCode>, IDateBeginEnd
    {
        /// <summary>
        /// Инициализация справочника
        /// </summary>
        public DateValueDictionary()
        {
            // Begin defaults to 1900-01-01 so an unset start treats the record as valid from the
            // earliest stored date.
            Begin = new DateTime(1900, 1, 1);
            // End defaults to 2222-01-01 so an unset end treats the record as open-ended.
            End = new DateTime(2222, 1, 1);
        }

        /// <summary>
        /// Дата начала
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime Begin { get; set; }

        /// <summary>
        /// Дата окончания
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime End { get; set; }
    }

    /// <summary>
    /// Справочник с числовым кодом, временными периодами и глобальным идентификатором
    /// </summary>
    /// <typeparam name="TCode"></typeparam>
    public class GuidDateValueDictionary<TCode> : DateValueDictionary<TCode>, IGuid
    {
        /// <summary>
        /// Инициализация справочника
        /// </summary>
        public GuidDateValueDictionary()
        {
            // Guid.Empty marks a global id not yet assigned.
            Guid = System.Guid.Empty;
        }
        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public Guid Guid { get; set; }
    }
}
