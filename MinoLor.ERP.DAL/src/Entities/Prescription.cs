using Microsoft.EntityFrameworkCore;

using MinoLor.Account.Models.Domain;
using MinoLor.ERP.DAL.Entities.Nsi;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities
{
    /// <summary>
    /// Рецепт
    /// </summary>
    [Table("erp_prescription")]
    [Comment("Рецепт")]
    [Index(nameof(Guid), IsUnique = true)]
    public class Prescription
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
        public Guid Guid { get; set; }

        /// <summary>
        /// Назначение
        /// </summary>
        [Comment("Назначение")]
        public Guid? PrescribedMedicationGuid { get; set; }

        /// <summary>
        /// Серия
        /// </summary>
        [Comment("Серия")]
        public string? Series { get; set; }

        /// <summary>
        /// Номер
        /// </summary>
        [Comment("Номер")]
        public string? Number { get; set; }

        /// <summary>
        /// Дата выписки рецепта
        /// </summary>
        [Required]
        [Comment("Дата выписки")]
        public DateTime DatePrescription { get; set; }

        /// <summary>
        /// Дата окончания действия
        /// </summary>
        [Required]
        [Comment("Дата окончания")]
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// Дата отмены
        /// </summary>
        [Comment("Дата отмены")]
        public DateTime? DateCancel { get; set; }

        /// <summary>
        /// Идентификатор типа формы
        /// </summary>
        [Comment("Тип формы")]
        public Int32 FormTypeId { get; set; }

        /// <summary>
        /// Тип формы
        /// </summary>
        [Comment("Форма")]
        public FormType FormType { get; set; } = null!;

        /// <summary>
        /// Признак бумажного рецепта
        /// </summary>
        [Required]
        [Comment("Бумажный")]
        public Boolean IsPaper { get; set; }

        /// <summary>
        /// СНИЛС пациента
        /// </summary>
        [Required]
        [Comment("СНИЛС пациента")]
        public string PatientSnils { get; set; } = null!;

        /// <summary>
        /// Фамилия пациента
        /// </summary>
        [Required]
        [Comment("Фамилия пациента")]
        public string PatientSurname { get; set; } = null!;

        /// <summary>
        /// Имя пациента
        /// </summary>
        [Required]
        [Comment("Имя пациента")]
        public string PatientName { get; set; } = null!;

        /// <summary>
        /// Отчество пациента
        /// </summary>
        [Comment("Отчество пациента")]
        public string? PatientPatronymic { get; set; }

        /// <summary>
        /// Дата рождения пациента
        /// </summary>
        [Required]
        [Comment("Дата рождения пациента")]
        public DateTime PatientBirthday { get; set; }

        /// <summary>
        /// Телефон пациента
        /// </summary>
        [Comment("Номер телефона пациента")]
        public string? PatientMPhone { get; set; }

        /// <summary>
        /// Идентификатор пациента в системе источнике
        /// </summary>
        [Comment("Идентификатор пациента в системе источнике")]
        public string? PatientLocalId { get; set; }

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
        /// Фамилия выписавшего
        /// </summary>
        [Comment("Фамилия выписавшего")]
        public string? DoctorSurname { get; set; }

        /// <summary>
        /// Имя выписавшего
        /// </summary>
        [Comment("Имя выписавшего")]
        public string? DoctorName { get; set; }

        /// <summary>
        /// Отчество выписавшего
        /// </summary>
        [Comment("Отчество выписавшего")]
        public string? DoctorPatronymic { get; set; }

        /// <summary>
        /// СНИЛС выписавшего
        /// </summary>
        [Comment("СНИЛС выписавшего")]
        public string? DoctorSnils { get; set; }

        /// <summary>
        /// Телефон выписавшего
        /// </summary>
        [Comment("Телефон выписавшего")]
        public string? DoctorPhone { get; set; }

        /// <summary>
        /// СНИЛС отменившего
        /// </summary>
        [Comment("СНИЛС отменившего")]
        public string? CancelDoctorSnils { get; set; }

        /// <summary>
        /// Причина отмены рецепта врачо
        /// </summary>
        [Comment("Причина отмены врачом")]
        public string? CancelReasonString { get; set; }

        /// <summary>
        /// Причина отмены рецепта
        /// </summary>
        [Comment("Причина отмены")]
        public Int32? CancelReasonId { get; set; }

        /// <summary>
        /// Причина отмены рецепта
        /// </summary>
        public CancelReason? CancelReason { get; set; }

        /// <summary>
        /// Телефон отменившего
        /// </summary>
        [Comment("Телефон отменившего")]
        public string? CancelDoctorPhone { get; set; }

        /// <summary>
        /// Признак хронического заболевания
        /// </summary>
        [Comment("Хроническое заболевание")]
        public Boolean? IsChronic { get; set; }

        /// <summary>
        /// Назначено
        /// </summary>
        [Required]
        [Comment("Назначено")]
        public String PrescriptionName { get; set; } = null!;

        /// <summary>
        /// Тип рецептурного препарата
        /// </summary>
        [Comment("Тип назначения")]
        public Int32? PrescriptionTypeId { get; set; }

        /// <summary>
        /// Тип рецептурного препарата
        /// </summary>
        public PrescriptionType? PrescriptionType { get; set; }

        /// <summary>
        /// Признак выписки по торговому наименованию
        /// </summary>
        [Comment("Выписка по торговому наименованию")]
        public bool? IsTrn { get; set; }

        /// <summary>
        /// Signa
        /// </summary>
        [Required]
        [Comment("Схема приёма")]
        public String Signa { get; set; } = null!;

        /// <summary>
        /// Особые указания
        /// </summary>
        [Required]
        [Comment("Особые указания")]
        public String Precondition { get; set; } = null!;

        /// <summary>
        /// Количество единиц ЛС
        /// </summary>
        [Required]
        [Comment("Количество единиц")]
        public float NumberDose { get; set; }

        /// <summary>
        /// Идентификатор МНН || Идентификатор позиции ККТРУ || Принадлежит СМНН Специального питания
        /// </summary>
        [Required]
        [Comment("Назначенный узел ЕСКЛП/КТРУ/Спец. питания")]
        public Int32 SmnnId { get; set; }

        /// <summary>
        /// Идентификатор МНН || Идентификатор позиции ККТРУ || Принадлежит СМНН Специального питания
        /// </summary>
        public Smnn Smnn { get; set; } = null!;

        /// <summary>
        ///  Код субьекта Федерации
        /// </summary>
        [Required]
        [Comment("Код субьекта РФ по ОКАТО")]
        public String OkatoCode { get; set; } = null!;

        /// <summary>
        /// Периодичность отпуска
        /// </summary>
        [Comment("Периодичность отпуска")]
        public string? DispencePeriod { get; set; }

        /// <summary>
        /// Cтатус
        /// </summary>
        [Comment("Статус")]
        public Int32 PrescriptionStateId { get; set; }

        /// <summary>
        /// Cтатус
        /// </summary>
        [Required]
        public PrescriptionState PrescriptionState { get; set; }

        /// <summary>
        /// Латинское наименование ЛП
        /// </summary>
        [Comment("Латинское наименование ЛП")]
        public string? LatinPrescriptionName { get; set; }


        /// <summary>
        /// Латинское наименование ЛФ
        /// </summary>
        [Comment("Латинское наименование ЛФ")]
        public string? LatinDosageForm { get; set; }

        /// <summary>
        /// Идентификатор обращения - Код 
        /// </summary>
        [Comment("ТАП")]
        public Guid SchemeUid { get; set; }


        /// <summary>
        /// СНИЛС представителя
        /// </summary>
        [Comment("СНИЛС представителя")]
        public string? RepresentativeSnils { get; set; }

        /// <summary>
        /// Телефон представителя
        /// </summary>
        [Comment("Телефон представителя")]
        public string? RepresentativeMPhone { get; set; }

        /// <summary>
        /// Идентификатор темы болезни
        /// </summary>
        [Comment("Диагноз пациента")]
        public string? MkbCode { get; set; }

        /// <summary>
        /// Тэг
        /// </summary>
        [Comment("Доп. информация")]
        public String? Tag { get; set; }

        /// <summary>
        /// Дата врачебной комиссии
        /// </summary>
        [Comment("Дата врачебной комиссии")]
        public DateTime? CommissionDate { get; set; }

        /// <summary>
        /// Номер врачебной комиссии
        /// </summary>
        [Comment("Номер врачебной комиссии")]
        public string? CommissionNumber { get; set; }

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

        /// <summary>
        /// Признак отправки смежное ИС/платформе 
        /// </summary>
        [Comment("Отправлен на смежную платформу")]
        public Boolean IsSended { get; set; } = false;

        /// <summary>
        /// Отпуски
        /// </summary>
        public virtual ICollection<Release>? Releases { get; set; }

        /// <summary>
        /// Cемд 
        /// </summary>
        public virtual ICollection<Semd>? Semds { get; set; }
    }
}
