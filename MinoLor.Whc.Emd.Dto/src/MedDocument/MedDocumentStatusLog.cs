/*
 * String-only display form of a status entry. It does not derive from BaseModelInt, so it has no
 * Id or UID; DocumentVersion stays 0 unless set.
 */
using MinoLor.Whc.Emd.Dto.Base;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocumentStatusLog
    {
        public MedDocumentStatusLog()
        {
            Date = string.Empty;
            Document = string.Empty;
            ResponseCode = string.Empty;
            Status = string.Empty;
            Comment = string.Empty;
        }

        public string Date { get; set; }

        public string Document { get; set; }

        public int DocumentVersion { get; set; }

        public string ResponseCode { get; set; }

        public string Status { get; set; }

        public string Comment { get; set; }
    }
}
