/*
 * One status entry for a document: status reference, date, user, comment, response code and
 * version. The constructor fills placeholders (1900-01-01, empty strings, Id-0 references).
 */
using System;
using MinoLor.Whc.Common.Dto.Reference;
using MinoLor.Whc.Emd.Dto.Base;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocumentStatus : BaseModelInt
    {
        public MedDocumentStatus()
        {
            DateStatus = new DateTime(1900, 1, 1);
            ResponseCode = string.Empty;
            Status = new ReferenceCodeValue { Id = 0, Code = string.Empty, Name = string.Empty };
            MedDocument = new ReferenceValue { Id = 0, Name = string.Empty };
            UserInfo = new ReferenceValue { Id = 0, Name = string.Empty };
            Comment = string.Empty;
            Flags = 0;
        }

        public DateTime DateStatus { get; set; }

        public ReferenceCodeValue Status { get; set; }

        public ReferenceValue MedDocument { get; set; }

        public ReferenceValue UserInfo { get; set; }

        public string Comment { get; set; }

        public int Flags { get; set; }

        public string ResponseCode { get; set; }
        
        /// <summary>
        /// Not set in the constructor, so it stays 0 until assigned.
        /// </summary>
        public int DocumentVersion { get; set; }
    }
}
