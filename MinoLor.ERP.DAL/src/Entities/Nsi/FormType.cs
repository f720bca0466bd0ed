/*
 * Describes the prescription form type reference table erp_form_type and seeds its fixed rows. The
 * class declares its own Id key and date fields instead of deriving from BaseModel, so it carries
 * no inherited columns. The static OnModelCreating has to be invoked with the context's
 * ModelBuilder while the model is being built; the HasData rows it registers are then carried into
 * migrations and inserted along with the schema.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Principal;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Тип формы рецепта
    /// </summary>
    [Table("erp_form_type")]
    [Comment("Тип формы рецепта")]
    public class FormType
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
        public String Code { get; set; }

        /// <summary>
        /// Наименование
        /// </summary>
        [Comment("Наименование")]
        public String Name { get; set; }
        /// <summary>
        /// Дата начала
        /// </summary>  
        [Comment("Дата начала")]
        public DateTime DateBegin { get; set; }
        /// <summary>
        /// Дата окончания
        /// </summary>
        [Comment("Дата окончания")]
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// Internal and static, so it takes effect only when code in this assembly passes in the
        /// ModelBuilder during model creation; it configures seed data only, not columns or keys.
        /// </summary>
        internal static void OnModelCreating(ModelBuilder builder)
        {
            // HasData needs explicit key values, so Ids 1 to 8 are fixed here; editing a Code,
            // Name or Id makes the next migration emit matching updates, deletes or inserts for
            // those rows. Every row spans 1900-01-01 to 2222-01-01, so each form type falls inside
            // its date range for any realistic date.
            builder.Entity<FormType>().HasData(
                new FormType { Id = 1, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "PrescribedMedication", Name = "Назначение ЛС" },
                new FormType { Id = 2, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm1071U", Name = "Форма 107-1/у – обычный рецепт на ЛП" },
                new FormType { Id = 3, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm1071UNP", Name = "форма 107-1/у-НП – рецепт на наркотические ЛП, | льготный" },
                new FormType { Id = 4, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm1481U04", Name = "Форма 148-1/у-04 (л) – льготный рецепт на ЛП" },
                new FormType { Id = 5, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm1481U88", Name = "Форма 148-1/у-88 – рецепт на наркотические и психотропные ЛП и т.п." },
                new FormType { Id = 6, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm1Mi", Name = "Форма 1-МИ – рецепт на МИ, | льготный" },
                new FormType { Id = 7, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm2Mi", Name = "Форма 2-МИ – рецепт на очки коррегирующие, | льготный" },
                new FormType { Id = 8, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Frm3Mi", Name = "Форма 3-МИ – рецепт на контактные линзы | льготный." }
               );
        }
    }
}
