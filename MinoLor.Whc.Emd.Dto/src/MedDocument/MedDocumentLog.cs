/*
 * Display row for a document log entry, with the document and registration dates held as strings
 * rather than DateTime and the signers held as a list of strings. The constructor sets strings to
 * empty, VersionNum to 1 and the signer list to an empty list.
 */
using System;
using System.Collections.Generic;
using MinoLor.Whc.Emd.Dto.Base;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocumentLog : BaseModelInt
    {
        public MedDocumentLog()
        {
            DateDocument = string.Empty;
            DocumentNum = string.Empty;
            EmdType = string.Empty;
            FIO = string.Empty;
            // new Guid() equals Guid.Empty, not a random value as with MedDocument.Guid.
            EmdTypeGuid = new Guid();
            SNILS = string.Empty;
            DateRegistration = string.Empty;
            RegNum = string.Empty;
            VersionNum = 1;
            Status = string.Empty;
            StatusCode = string.Empty;
            MedDocumentSigners = new List<string>();
        }

        public string DateDocument { get; set; }

        public string DocumentNum { get; set; }

        public string EmdType { get; set; }
        public Guid EmdTypeGuid { get; set; }

        public string FIO { get; set; }

        public string SNILS { get; set; }

        public string DateRegistration { get; set; }

        public string RegNum { get; set; }

        public int VersionNum { get; set; }

        public string Status { get; set; }

        public string StatusCode { get; set; }
        public List<string> MedDocumentSigners { get; set; }

        /// <summary>
        /// Set apart from the inherited Id; it starts at 0.
        /// </summary>
        public int DocumentId { get; set; }
    }
}
