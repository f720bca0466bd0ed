/*
 * Describes the prescription status reference table erp_prescription_state, taking its Id key from
 * BaseModel while declaring code, name and date range itself. OnModelCreating seeds the six
 * statuses, from registered through pre-ordered, as migration data.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using MinoLor.ERP.DAL.Entities.Base;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Статус рецепта
    /// </summary>
    [Table("erp_prescription_state")]
    [Comment("Статус рецепта")]
    public class PrescriptionState : BaseModel
    {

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
        /// Follows the same pattern as the form type seeding: it only registers data on the builder
        /// passed in and must be called while the model is built.
        /// </summary>
        internal static void OnModelCreating(ModelBuilder builder)
        {
            // Ids 1 to 6 are set explicitly because HasData requires key values; changing an Id,
            // Code or Name here turns into an update, delete or insert in the next migration. All
            // rows share the 1900-01-01 to 2222-01-01 range.
            builder.Entity<PrescriptionState>().HasData(
                new PrescriptionState { Id = 1, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Registred", Name = "Зарегистрирован" },
                new PrescriptionState { Id = 2, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Dispensed", Name = "Отпущен" },
                new PrescriptionState { Id = 3, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "PartiallyDispensed", Name = "Частично отпущен" },
                new PrescriptionState { Id = 4, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "Canceled", Name = "Отменен" },
                new PrescriptionState { Id = 5, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "DelayedService", Name = "Отсроченное обслуживание" },
                new PrescriptionState { Id = 6, DateEnd = new DateTime(2222, 1, 1), DateBegin = new DateTime(1900, 1, 1), Code = "PreOrdered", Name = "Предварительный заказ" }
               );
        }



    }
}
