using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using MinoLor.ERP.DAL.Entities.Base;

namespace MinoLor.ERP.DAL.Entities.Nsi
{
    /// <summary>
    /// СМНН
    /// </summary>

    [Table("erp_smnn")]
    [Comment("СМНН")]
    [Index(nameof(Code), IsUnique = true)]
    public class Smnn : DateValueDictionary<String>
    {
        /// <summary>
        /// Стандартизованная ЛФ
        /// </summary>
        [Comment("Стандартизованная ЛФ")]
        public string StandardForm { get; set; }

        /// <summary>
        /// Стандартизованная доза
        /// </summary>
        [Comment("Стандартизованная доза")]
        public string StandardDoze { get; set; }

        /// <summary>
        /// Код КТРУ
        /// </summary>
        [Comment("Код КТРУ")]
        public string KtruCode { get; set; }

        /// <summary>
        /// Код ОКЕИ
        /// </summary>
        [Comment("Код ОКЕИ")]
        public string OkeiCode { get; set; }

        /// <summary>
        /// Код ОКПД2
        /// </summary>
        [Comment("Код ОКПД2")]
        public string Okpd2Code { get; set; }

        /// <summary>
        /// ЖНВЛП
        /// </summary>
        [Comment("ЖНВЛП")]
        public Boolean? EssentialMedicines { get; set; }

        /// <summary>
        /// Наличие психотропных веществ
        /// </summary>
        [Comment("Наличие психотропных веществ")]
        public Boolean? NarcoticPsychotropic { get; set; }

        /// <summary>
        /// Код АТХ
        /// </summary>
        [Comment("Код АТХ")]
        public string AtcCode { get; set; }

        /// <summary>
        /// Наименование АТХ
        /// </summary>        
        [Comment("Наименование АТХ")]
        public string AtcName { get; set; }

        /// <summary>
        /// Наименование ФТГ
        /// </summary>        
        [Comment("Наименование ФТГ")]
        public string FtgName { get; set; }
    }
}
