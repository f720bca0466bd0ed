using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using MinoLor.ERP.DAL.Entities.Base;
namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Тип назначений рецепта
    /// </summary>
    [Table("erp_prescription_type")]
    [Comment("Тип назначений рецепта")]
    public class PrescriptionType : BaseModel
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
    }
}
