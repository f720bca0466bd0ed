using Microsoft.EntityFrameworkCore;

using MinoLor.ERP.DAL.Entities.Base;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Лекарственный прерарат ЕСКЛП
    /// </summary>
    [Table("erp_esklp")]
    [Comment("Лекарственный прерарат ЕСКЛП")]
    [Index(nameof(Code), IsUnique = true)]
    public class Esklp : DateValueDictionary<string>
    {
        /// <summary>
        /// Наименование
        /// </summary>
        [Comment("Торговое наименование")]
        public string? TradeName { get; set; }

        /// <summary>
        /// Ссылка на стандартизованное МНН
        /// </summary>
        [Comment("Стандартизованное МНН")]
        public string? StandardInn { get; set; }

        /// <summary>
        /// Ссылка на стандартизованную лекарственную форму
        /// </summary>
        [Comment("Стандартизованная ЛФ")]
        public string? StandardForm { get; set; }

        /// <summary>
        /// Ссылка на стандартизованную дозировку
        /// </summary>
        [Comment("Стандартизованная доза")]
        public string? StandardDoze { get; set; }

        /// <summary>
        /// Наименование производителя (полное)
        /// </summary>
        [Comment("Наименование производителя")]
        public string? ProducerName { get; set; }

        /// <summary>
        /// Страна производителя
        /// </summary>
        [Comment("Страна производитель")]
        public string? Country { get; set; }

        /// <summary>
        /// Наименование потребительской единицы МНН
        /// </summary>
        [Comment("Потребительсая единица")]
        public string? UnitName { get; set; }

        /// <summary>
        /// Нормализованная дозировка
        /// </summary>
        [Comment("Нормализованная дозировка")]
        public string? NormalizedDosage { get; set; }

        /// <summary>
        /// Количество единиц
        /// </summary>
        [Comment("Кол-во ед. в упаковке")]
        public string? UnitsCount { get; set; }

        /// <summary>
        /// ЖНВЛП
        /// </summary>
        [Comment("ЖНВЛП")]
        public bool? EssentialMedicines { get; set; }

        /// <summary>
        /// Наркотическое/Психотропное
        /// </summary>
        [Comment("Наличие психотропных веществ")]
        public bool? NarcoticPsychotropic { get; set; }


        /// <summary>
        /// Дата начала действия записи
        /// </summary>
        [Comment("Дата начала")]
        public DateTime DateBegin { get; set; }

        /// <summary>
        /// Дата окончания действия записи
        /// </summary>
        [Comment("Дата окончания")]
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// Ид из НСИ СМНН
        /// <para>Если принадлежит СМНН Специального питания, то такой список единственный и в НСИ не учавствует</para>
        /// </summary>
        [Comment("СМНН")]
        public Int32? SmnnId { get; set; }

        /// <summary>
        /// Ссылка на СМНН
        /// </summary>
        [Comment("Рецепт")]
        public Smnn? Smnn { get; set; }
    }
}
