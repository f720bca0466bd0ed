/*
 * Maps the cancellation-reason dictionary to the erp_cancel_reason table and seeds its one fixed
 * row through an internal static hook that receives the model builder.
 */
using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Причина аннулирования
    /// <para>Источник: Бизнес-регистр ПричинаОтменыРецепта</para>
    /// </summary>
    [Table("erp_cancel_reason")]
    [Comment("Причина аннулирования")]
    public class CancelReason : Entities.Base.DateValueDictionary<string>
    {
        internal static void OnModelCreating(ModelBuilder builder)
        {
            // HasData needs the key given explicitly, so Id 1 is fixed; editing these values shows
            // up as an update in the next migration.
            builder.Entity<CancelReason>().HasData(
                new CancelReason
                {
                    Id = 1,
                    DateEnd = new DateTime(2222, 01, 1),
                    DateBegin = new DateTime(1900, 01, 1),
                    Code = "1",
                    Name = "Истек срок действия рецепта"
                });
        }
    }
}
