using MinoLor.Whc.Common.Dto.Base.BaseInterfaces;
using System;


namespace MinoLor.Whc.Common.Dto.Base
{
    /// <summary>
    /// Базовый объект справочника с Guid
    /// </summary>
    public class BaseGuidModel : BaseModel, IGuid
    {
        public BaseGuidModel()
        {
            // Guid.Empty is the "not assigned" marker; Id is already 0 from BaseModel.
            Guid = System.Guid.Empty;
        }

        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public Guid Guid { get; set; }
    }

    /// <summary>
    /// Базовый объект справочника с Guid и именем
    /// </summary>
    public class BaseGuidNameModel : BaseGuidModel, IName
    {
        public BaseGuidNameModel()
        {
            // Repeats the base defaults; Id and Guid are already set by the BaseModel and
            // BaseGuidModel constructors that run first.
            Id = 0;
            Guid = System.Guid.Empty;
            // Name starts empty rather than null.
            Name = string.Empty;
        }

        /// <summary>
        /// Имя
        /// </summary>
        public string Name { get; set; }
    }

}
