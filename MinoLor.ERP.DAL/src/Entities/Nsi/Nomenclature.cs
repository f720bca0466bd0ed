using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Лекарственный препарат организации
    /// </summary>
    [Table("erp_nomenclature")]
    [Comment("Лекарственный препарат организации")]
    public class Nomenclature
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
        [Required]
        [Comment("Код")]
        public string Code { get; set; } = null!;

        /// <summary>
        /// Наименование
        /// </summary>
        [Required]
        [Comment("Наименование")]
        public string Name { get; set; } = null!;

        /// <summary>
        /// Группа
        /// </summary>
        [Required]
        [Comment("Организация")]
        public Int32 NomenclatureHandbookId { get; set; }

        /// <summary>
        /// Группа
        /// </summary>
        public NomenclatureHandbook NomenclatureHandbook { get; set; } = null!;
    }
}
