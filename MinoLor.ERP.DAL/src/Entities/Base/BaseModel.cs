/*
 * Base entity types: BaseModel supplies the Int32 primary key, and DateValueDictionary adds a
 * code, a name and a validity date range, with each [Comment] text written into the database
 * schema by EF Core.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MinoLor.ERP.DAL.Entities.Base
{
    /// <summary>
    /// Derived entities inherit Id as their primary key column.
    /// </summary>
    public class BaseModel
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [Key]
        [Comment("Идентификатор")]
        public Int32 Id { get; set; }
    }

    /// <summary>
    /// TCode sets the type of the Code column, for example String in Smnn; nothing here checks
    /// DateBegin against DateEnd.
    /// </summary>
    public class DateValueDictionary<TCode> : BaseModel
    {
        /// <summary>
        /// Код
        /// </summary>
        [Comment("Код")]
        public TCode Code { get; set; }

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
