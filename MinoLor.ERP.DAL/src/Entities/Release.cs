using Microsoft.EntityFrameworkCore;

using MinoLor.Account.Models.Domain;

using MinoLor.ERP.DAL.Entities.Nsi;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities
{
    /// <summary>
    /// Отпуск рецепта
    /// </summary>
    [Table("erp_release")]
    [Comment("Отпуск рецепта")]
    [Index(nameof(LocalUid), IsUnique = true)]
    public class Release
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [Key]
        [Comment("Идентификатор")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Идентификатор в системе-источнике
        /// </summary>
        [Required]
        [Comment("Идентификатор в системе-источнике")]
        public Guid LocalUid { get; set; }


        /// <summary>
        /// Рецепт
        /// </summary>
        [Required]
        [Comment("Рецепт")]
        public Int32 PrescriptionId { get; set; }


        /// <summary>
        /// Рецепт
        /// </summary>
        public Prescription Prescription { get; set; } = null!;

        /// <summary>
        /// Дата отпуска/отмены
        /// </summary>
        [Required]
        [Comment("Дата отпуска/отмены")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Отпущенный лекарственный препарат (ЕСКЛП)
        /// </summary>
        [Comment("Отпущенный ЛП (ЕСКЛП)")]
        public Int32? EsklpId { get; set; }


        /// <summary>
        /// Отпущенный лекарственный препарат (ЕСКЛП)
        /// </summary>
        public Esklp? Esklp { get; set; }


        /// <summary>
        /// Отпущенный лекарственный препарат (Номенклатура)
        /// </summary>
        [Comment("Номенклатура")]
        public Int32? NomenclatureId { get; set; }


        /// <summary>
        /// Отпущенный лекарственный препарат (Номенклатура)
        /// </summary>
        public Nomenclature? Nomenclature { get; set; }


        /// <summary>
        /// Отпущенное количество
        /// </summary>
        [Comment("Отпущенное количество")]
        public float Count { get; set; }


        /// <summary>
        /// Цена
        /// </summary>
        [Comment("Цена")]
        public float Price { get; set; }

        /// <summary>
        /// Signa
        /// </summary>
        [Comment("Схема приёма")]
        public String? Signa { get; set; }

        /// <summary>
        /// Причина аннулирования
        /// </summary>
        [Comment("Причина аннулирования")]
        public String? CancelReasonText { get; set; }


        /// <summary>
        /// Идентификатор причины аннулирования по ФС
        /// </summary>
        [Comment("Причина аннулирования по ФС")]
        public Int32? CancelReasonId { get; set; }


        /// <summary>
        /// Идентификатор причины аннулирования по ФС
        /// </summary>
        public CancelReason? CancelReason { get; set; }

        /// <summary>
        /// Идентификатор пользователя, отпустившего рецепт
        /// </summary>
        [Required]
        [Comment("Идентификатор отпустившего рецепт")]
        public String UserId { get; set; } = null!;


        /// <summary>
        /// Пользователь, отпустивший рецепт
        /// </summary>
        [Comment("Пользователь, отпустивший рецепт")]
        public User User { get; set; } = null!;

        /// <summary>
        /// Должность пользователя в справочнике ФРМР
        /// </summary>
        [Required]
        [Comment("Должность фармацевта")]
        public Int32? FrmrMedicalStaffPostId { get; set; }


        /// <summary>
        /// Должность связанного пользователя в справочнике ФРМР
        /// </summary>
        public FrmrMedicalStaffPost FrmrMedicalStaffPost { get; set; } = null!;

        /// <summary>
        /// Признак частичного отпуска
        /// </summary>
        [Comment("Частичный отпуск")]
        public Boolean IsPartialDispense { get; set; }

        /// <summary>
        /// Наименование ИС
        /// </summary>
        [Comment("Наименование источника данных")]
        public String Software { get; set; } = null!;

        /// <summary>
        /// Признак выгрузки в Erx 
        /// </summary>
        [Comment("Выгруженный в eRx")]
        public Boolean isErxSended { get; set; } = false;
    }
}
