/*
 * Maps the delayed-service dictionary to the erp_delayed_service table, where each row carries a
 * code, a short name, a descriptive text and a validity window from DateBegin to DateEnd. The
 * static OnModelCreating hook feeds a fixed set of five rows into the EF Core model as seed data,
 * so they reach the database through migrations rather than being inserted at run time.
 * Prescription and PrescriptionLife point to these rows through their nullable DelayedServiceId.
 */
using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Отсроченное обслуживание
    /// </summary>
    [Table("erp_delayed_service")]
    [Comment("Отсроченное обслуживание")]
    public class DelayedService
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

        /// <summary>
        /// Наименование 
        /// </summary>
        [Comment("Наименование")]
        public string Name { get; set; } = null!;

        /// <summary>
        /// Описание 
        /// </summary>
        [Comment("Описание")]
        public string Description { get; set; } = null!;

        /// <summary>
        /// Дата посорки
        /// </summary>
        [Comment("Дата начала")]
        public DateTime DateBegin { get; set; }

        /// <summary>
        /// Дата закрытия
        /// </summary>
        [Comment("Дата окончания")]
        public DateTime DateEnd { get; set; }


        /// <summary>
        /// Internal and static so the owning context can pass its ModelBuilder in while it builds
        /// the model; it only registers seed data and adds no other mapping, so the five rows are
        /// part of the model only when this is called during model building.
        /// </summary>
        internal static void OnModelCreating(ModelBuilder builder)
        {
            // HasData requires every key to be supplied, so Ids 1 to 5 are fixed here, and Code
            // repeats the Id as text; a new row needs an unused Id. All five rows share the window
            // from 1900-01-01 to 2222-01-01, so any date between those bounds falls inside each of
            // them. Editing or removing a row here changes the model snapshot and appears as an
            // update or delete in the next migration.
            builder.Entity<DelayedService>().HasData(
                new DelayedService
                {
                    Id = 1,
                    DateEnd = new DateTime(2222, 01, 1),
                    DateBegin = new DateTime(1900, 01, 1),
                    Code = "1",
                    Name = "1 день",
                    Description = "рецепт с пометкой «statim» (немедленно) обслуживается в течение одного рабочего дня со дня обращения лица к субъекту розничной торговли"
                },
                new DelayedService
                {
                    Id = 2,
                    DateEnd = new DateTime(2222, 01, 1),
                    DateBegin = new DateTime(1900, 01, 1),
                    Code = "2",
                    Name = "2 дня",
                    Description = "рецепт с пометкой «cito» (срочно) обслуживается в течение двух рабочих дней со дня обращения лица к субъекту розничной торговли"
                },
                new DelayedService
                {
                    Id = 3,
                    DateEnd = new DateTime(2222, 01, 1),
                    DateBegin = new DateTime(1900, 01, 1),
                    Code = "3",
                    Name = "5 дней ",
                    Description = "рецепт на лекарственный препарат, входящий в минимальный ассортимент лекарственных препаратов для медицинского применения, необходимых для оказания медицинской помощи, обслуживается в течение пяти рабочих дней со дня обращения лица к субъекту розничной торговли"
                },
                new DelayedService
                {
                    Id = 4,
                    DateEnd = new DateTime(2222, 01, 1),
                    DateBegin = new DateTime(1900, 01, 1),
                    Code = "4",
                    Name = "10 дней",
                    Description = "рецепт на лекарственный препарат, отпускаемый бесплатно или со скидкой и не вошедший в минимальный ассортимент лекарственных препаратов для медицинского применения, необходимых для оказания медицинской помощи, обслуживается в течение десяти рабочих дней со дня обращения лица к субъекту розничной торговли"
                },
                new DelayedService
                {
                    Id = 5,
                    DateEnd = new DateTime(2222, 01, 1),
                    DateBegin = new DateTime(1900, 01, 1),
                    Code = "5",
                    Name = "15 дней",
                    Description = "рецепты на лекарственные препараты, назначаемые по решению врачебной комиссии, обслуживаются в течение пятнадцати рабочих дней со дня обращения лица к субъекту розничной торговли"
                });
        }
    }
}
