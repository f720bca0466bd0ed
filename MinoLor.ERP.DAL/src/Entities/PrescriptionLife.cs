using Microsoft.EntityFrameworkCore;

using MinoLor.Account.Models.Domain;

using MinoLor.ERP.DAL.Entities.Base;
using MinoLor.ERP.DAL.Entities.Nsi;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities
{
    /// <summary>
    /// Жизненный цикл рецепта
    /// </summary>
    [Table("erp_prescription_life")]
    [Comment("Жизненный цикл рецепта")]
    public class PrescriptionLife : BaseModel
    {
        /// <summary>
        /// Дата
        /// </summary>
        [Required]
        [Comment("Дата")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Cтатус рецепта
        /// </summary>
        [Comment("Статус рецепта")]
        public Int32 PrescriptionStateId { get; set; }

        /// <summary>
        /// Cтатус рецепта
        /// </summary>
        [Required]
        public PrescriptionState PrescriptionState { get; set; }

        /// <summary>
        /// Организация
        /// </summary>
        [Comment("Организация")]
        public Int32 rf_OrganizationId { get; set; }

        /// <summary>
        /// Организация
        /// </summary>
        [ForeignKey(nameof(rf_OrganizationId))]
        public Organization Organization { get; set; } = null!;

        /// <summary>
        /// Фамилия автора
        /// </summary>
        [Comment("Фамилия автора")]
        public string? Surname { get; set; }

        /// <summary>
        /// Имя автора
        /// </summary>
        [Comment("Имя автора")]
        public string? Name { get; set; }

        /// <summary>
        /// Отчество автора
        /// </summary>
        [Comment("Отчество автора")]
        public string? DoctorPatronymic { get; set; }

        /// <summary>
        /// СНИЛС автора
        /// </summary>
        [Comment("СНИЛС автора")]
        public string? Snils { get; set; }

        /// <summary>
        /// Телефон автора
        /// </summary>
        [Comment("Телефон автора")]
        public string? Phone { get; set; }

        /// <summary>
        /// Наименование источника данных
        /// </summary>
        [Required]
        [Comment("Наименование источника данных")]
        public String SoftwareName { get; set; } = null!;

        /// <summary>
        /// Отложенное обслуживание
        /// </summary>
        [Comment("Отложенное обслуживание")]
        public Int32? DelayedServiceId { get; set; }

        /// <summary>
        /// Отложенное обслуживание
        /// </summary>
        public DelayedService? DelayedService { get; set; }
    }
}
