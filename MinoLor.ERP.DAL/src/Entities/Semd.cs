using Microsoft.EntityFrameworkCore;

using MinoLor.ERP.Dto.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities
{

    /// <summary>
    /// Данные СЭМД рецепта/отпуска
    /// </summary>
    [Table("erp_semd")]
    [Comment("Данные СЭМД рецепта/отпуска")]
    [Index(nameof(LocalUid), IsUnique = true)]
    public class Semd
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
        /// Дата и время создания
        /// </summary>
        [Required]
        [Comment("Дата и время создания")]
        public DateTime CreationDateTime { get; set; }

        /// <summary>
        /// Рецепт
        /// </summary>
        [Comment("Рецепт")]
        public Int32? rf_PrescriptionId { get; set; }

        /// <summary>
        /// Рецепт
        /// </summary>
        [ForeignKey(nameof(rf_PrescriptionId))]
        public Prescription? Prescription { get; set; }

        /// <summary>
        /// Отпуск
        /// </summary>		
        [Comment("Отпуск")]
        public Int32? rf_ReleaseId { get; set; }

        /// <summary>
        /// Отпуск
        /// </summary>
        [ForeignKey(nameof(rf_ReleaseId))]
        public Release? Release { get; set; }

        /// <summary>
        /// Версия СЭМД
        /// </summary>
        [Required]
        [Comment("Версия СЭМДа")]
        public Int32 Version { get; set; }

        /// <summary>
        /// Данные СЭМД
        /// </summary>
        [Required]
        [Comment("Данные СЭМД")]
        public String Data { get; set; } = null!;

        /// <summary>
        /// Подпись организации на СЭМД
        /// </summary>
        [Required]
        [Comment("Подпись организации")]
        public String OrgSignature { get; set; } = null!;

        /// <summary>
        /// OID структурного подразделения в котором составлен СЭМД документ
        /// </summary>
        [Required]
        [Comment("OID подразделения СЭМД")]
        public String DepartmentOid { get; set; } = null!;

        /// <summary>
        /// Имя структурного подразделения в котором составлен СЭМД документ
        /// </summary>
        [Required]
        [Comment("Наименование подразделения СЭМД")]
        public String DepartmentName { get; set; } = null!;

        /// <summary>
        /// Идентификатор пациента
        /// </summary>
        [Required]
        [Comment("Идентификатор пациента в системе источнике")]
        public String PatientId { get; set; } = null!;

        /// <summary>
        /// Регистрационный номер рецепта в РЭМД
        /// </summary>
        [Comment("Регистрационный номер рецепта в ФРЭМД")]
        public String FederalRegNumber { get; set; } = null!;

        /// <summary>
        /// Состояние рецепта в РЭМД
        /// </summary>
        [Comment("Статус регистрации рецепта в РЭМД")]
        public SemdState? State { get; set; }

        /// <summary>
        /// Временная метка перевода документа в состояние
        /// </summary>
        [Comment("Дата установления статуса")]
        public DateTime? StateTimeStamp { get; set; }

        /// <summary>
        /// Подписи СЭМДа
        /// </summary>
        [Comment("Подписи рецептов")]
        public virtual IEnumerable<SemdSignature> Signatures { get; set; } = null!;
    }

    /// <summary>
    /// Подпись сэмда
    /// </summary>
    [Table("erp_semd_signature")]
    [Comment("Подпись СЭМД")]
    public class SemdSignature
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [Key]
        [Comment("Идентификатор")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Семд
        /// </summary>
        [Required]
        [Comment("СЭМД")]
        public Int32 SemdId { get; set; }

        /// <summary>
        /// Идентификатор подписанта в системе-источнике
        /// </summary>
        [Comment("Подписант в системе-источнике")]
        public string? SignerLocalId { get; set; }

        /// <summary>
        /// Данные подписи в формате PEM
        /// </summary>
        [Required]
        [Comment("Данные подписи")]
        public String Data { get; set; } = null!;

        /// <summary>
        /// Роль сотрудника
        /// </summary>
        [Required]
        [Comment("Роль сотрудника")]
        public string RoleCode { get; set; } = null!;

        /// <summary>
        /// Фамилия автора
        /// </summary>
        [Comment("Фамилия подписанта")]
        public string? Surname { get; set; }

        /// <summary>
        /// Имя автора
        /// </summary>
        [Comment("Имя подписанта")]
        public string? Name { get; set; }

        /// <summary>
        /// Отчество автора
        /// </summary>
        [Comment("Отчество подписанта")]
        public string? Patronymic { get; set; }

        /// <summary>
        /// Дата рождения подписанта
        /// </summary>
        [Comment("Дата рождения подписанта")]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Снилс автора
        /// </summary>
        [Required]
        [Comment("СНИЛС подписанта")]
        public string Snils { get; set; } = null!;

        /// <summary>
        /// Должность сотрудника организации автора
        /// </summary>
        [Required]
        [Comment("Должность подписанта")]
        public string PositionCode { get; set; } = null!;

        /// <summary>
        /// Специальность автора
        /// </summary>
        [Comment("Специальность подписанта")]
        public string? SpecialityCode { get; set; }

        /// <summary>
        /// OID структурного подразделения, которому принадлежит автор
        /// </summary>
        [Required]
        [Comment("OID подразделения сотрудника")]
        public string DepartmentCode { get; set; } = null!;
    }
}
