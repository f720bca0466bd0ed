using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.DAL.Entities
{
    /// <summary>
    /// Справочники номенклатур
    /// </summary>
    [Comment("Справочники номенклатур")]
    public class NomenclatureHandbook
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [Key]
        [Comment("Идентификатор")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Код
        /// </summary>
        [Comment("Код")]
        public string Code { get; set; } = null!;
    }
}
