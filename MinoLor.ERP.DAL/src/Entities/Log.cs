using Microsoft.EntityFrameworkCore;

using MinoLor.Account.Models.Domain;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities
{
    /// <summary>
    /// Логи запросов
    /// </summary>
    [Table("erp_log")]
    [Comment("Логи запросов")]
    public class Log
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [Key]
        [Comment("Идентификатор")]
        public int Id { get; set; }

        /// <summary>
        /// Дата и время запроса
        /// </summary>
        [Comment("Дата и время")]
        public DateTime CreateDateTime { get; set; }


        /// <summary>
        /// Запрос
        /// </summary>
        [Comment("Запрос")]
        public String? Request { get; set; }


        /// <summary>
        /// Ответ
        /// </summary>
        [Comment("Ответ")]
        public String? Response { get; set; }

        /// <summary>
        /// Организация
        /// </summary>
        [Comment("Организация")]
        public Int32 OrganisationId { get; set; }


        /// <summary>
        /// Организация
        /// </summary>
        public Organization Organization { get; set; } = null!;

    }
}
