/*
 * Same fields as MedDocumentLog, but with a single Signer string instead of a list. Defaults come
 * from property initializers: strings empty, EmdTypeGuid Guid.Empty.
 */
using System;
using MinoLor.Whc.Emd.Dto.Base;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocumentLogPlain : BaseModelInt
    {
        public string DateDocument { get; set; } = string.Empty;

        public string DocumentNum { get; set; } = string.Empty;

        public string EmdType { get; set; } = string.Empty;
        public Guid EmdTypeGuid { get; set; } = Guid.Empty;

        public string FIO { get; set; } = string.Empty;

        public string SNILS { get; set; } = string.Empty;

        public string DateRegistration { get; set; } = string.Empty;

        public string RegNum { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 0 here, whereas MedDocumentLog starts VersionNum at 1.
        /// </summary>
        public int VersionNum { get; set; }

        public string Status { get; set; } = string.Empty;

        public string StatusCode { get; set; } = string.Empty;

        public string Signer { get; set; } = string.Empty;

        public int DocumentId { get; set; }
    }
}
