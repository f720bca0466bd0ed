/*
 * Short document summary with date, numbers, patient identity and EMD type. The constructor uses
 * 1900-01-01 as the placeholder date and empty strings, so no string or date starts unset; Id
 * comes from BaseModelInt and starts at 0.
 */
using System;
using MinoLor.Whc.Common.Dto.Reference;
using MinoLor.Whc.Emd.Dto.Base;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocumentBase : BaseModelInt
    {
        public MedDocumentBase()
        {
            DateDocument = new DateTime(1900, 1, 1);
            DocumentNum = string.Empty;
            RegNum = string.Empty;
            FIO = string.Empty;
            BirthDate = new DateTime(1900, 1, 1);
            SNILS = string.Empty;
            EmdType = string.Empty;
        }

        public DateTime DateDocument { get; set; }

        public string DocumentNum { get; set; }

        /// <summary>
        /// Регистрационный номер документа ЭМД
        /// </summary>
        public string RegNum { get; set; }

        public string FIO { get; set; }

        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Kept exactly as assigned; unlike Signer.Snils, dashes and spaces are not removed.
        /// </summary>
        public string SNILS { get; set; }

        /// <summary>
        /// Тип ЭМД
        /// </summary>
        public string EmdType { get; set; }
    }
}
