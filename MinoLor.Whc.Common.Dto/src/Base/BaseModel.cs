/*
 * Gives models an int Id, where 0 marks an unsaved record, and a State that is not stored in the
 * database; BaseNameModel adds a Name that starts empty.
 */
using MinoLor.Whc.Common.Dto.Base.BaseInterfaces;
using System.ComponentModel.DataAnnotations.Schema;
using MinoLor.Whc.Common.Dto.Base.ModelState;

namespace MinoLor.Whc.Common.Dto.Base
{
    /// <summary>
    /// Базовый объект
    /// </summary>
    public class BaseModel : IIdentifier, IDocumentState
    {
        public BaseModel()
        {
            Id = 0;
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// State is not set in the constructor, so it starts as Read (0).
        /// </summary>
        [NotMapped]
        public DocumentState State { get; set; }

        /// <summary>
        /// True only while Id is 0, so any assigned key, even a negative one, makes it false.
        /// </summary>
        public bool IsNew => Id == 0;
    }

    /// <summary>
    /// Базовый объект с именем
    /// </summary>
    public class BaseNameModel : BaseModel, IName
    {
        public BaseNameModel()
        {
            // Name starts empty rather than null.
            Name = string.Empty;
        }

        /// <summary>
        /// Имя
        /// </summary>
        public string Name { get; set; }
    }
}
