using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// Субьект РФ
    /// </summary>
    [Table("erp_region")]
    [Comment("Субьект РФ")]
    public class Region
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [Key]
        [Comment("Идентификатор")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Код Фед. НСИ
        /// </summary>
        [Comment("Код Фед. НСИ")]
        public Int32 CodeFnsi { get; set; }

        /// <summary>
        /// Код ОКАТО
        /// </summary>
        [Comment("Код ОКАТО")]
        public string CodeOKATO { get; set; }

        /// <summary>
        /// Код ФНС
        /// </summary>
        [Comment("Код ФНС")]
        public string CodeFns { get; set; }

        /// <summary>
        /// Код OKATO_5
        /// </summary>
        [Comment("Код OKATO_5")]
        public string CodeOKATO_5 { get; set; }

        /// <summary>
        /// Название субъекта
        /// </summary>
        [Comment("Название субъекта")]
        public String Name { get; set; }

        /// <summary>
        /// Синоним
        /// </summary>
        [Comment("Синоним")]
        public String Synonym { get; set; }

        /// <summary>
        /// Федеральный округ
        /// </summary>        
        [Comment("Федеральный округ")]
        public String Fed { get; set; }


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
