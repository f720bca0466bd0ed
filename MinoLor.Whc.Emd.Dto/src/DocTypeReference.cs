/*
 * Pairs a document-type Guid with a document id. The static factories take the Guid from
 * EmdDtdGuids, so a caller names the type instead of passing the Guid. DocumentSignInfo and
 * EmdChangeInfo inherit this pair.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using System;

    public class DocTypeReference
    {
        /// <summary>
        /// Leaves EmdDtdGuid as Guid.Empty and DocumentId as 0; derived constructors start from
        /// this state.
        /// </summary>
        public DocTypeReference() { }

        public DocTypeReference(Guid emdDtdGuid, int id)
        {
            EmdDtdGuid = emdDtdGuid;
            DocumentId = id;
        }

        public Guid EmdDtdGuid { get; set; }
        public int DocumentId { get; set; }

        #region Static Methods
        /// <summary>
        /// Each factory reads its EmdDtdGuids field at the moment of the call, so TAP(42) yields
        /// EmdDtdGuid equal to EmdDtdGuids.Tap and DocumentId 42.
        /// </summary>
        public static DocTypeReference TAP(int id) => new DocTypeReference(EmdDtdGuids.Tap, id);
        public static DocTypeReference MedRecord(int id) => new DocTypeReference(EmdDtdGuids.MedRecord, id);
        public static DocTypeReference EhrMedRecord(int id) => new DocTypeReference(EmdDtdGuids.EhrMedRecord, id);
        public static DocTypeReference Research(int id) => new DocTypeReference(EmdDtdGuids.Research, id);
        public static DocTypeReference MseExamination(int id) => new DocTypeReference(EmdDtdGuids.MseExamination, id);
        public static DocTypeReference BirthCertificate(int id) => new DocTypeReference(EmdDtdGuids.BirthCertificate, id);
        public static DocTypeReference DeadCertificate(int id) => new DocTypeReference(EmdDtdGuids.DeadCertificate, id);
        #endregion
    }
}
