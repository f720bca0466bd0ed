/*
 * Summarizes a stored document: its version number, its current status, a sent-to-Remd flag and
 * its id.
 */
namespace MinoLor.Whc.Emd.Dto
{
    public class EmdInfo
    {
        public int VersionNum { get; set; }

        public MedDocument.MedDocumentStatus CurrentStatus { get; set; }

        public bool IsSendedToRemd { get; set; }
        public int EmdId { get; set; }
    }
}
