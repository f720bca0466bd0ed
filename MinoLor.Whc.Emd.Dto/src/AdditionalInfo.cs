/*
 * Holds extra details for a record: an organisation id, a DocPrvdId, a free-text comment, a Kind
 * and a record-type Guid, all starting blank.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using System;
    using Requests;

    public class AdditionalInfo
    {
        /// <summary>
        /// Gives Kind a fresh instance with zero, Guid.Empty and empty strings, so readers can
        /// reach Kind.Code and its siblings without a null check; DocPrvdId keeps its default 0.
        /// </summary>
        public AdditionalInfo()
        {
            MedOrgId = 0;
            Comment = string.Empty;
            Kind = new Kind
            {
                Id = 0,
                Guid = Guid.Empty,
                Code = string.Empty,
                CodeSystem = string.Empty,
                CodeSystemName = string.Empty,
                DisplayName = string.Empty
            };
            MedRecordTypeGuid = Guid.Empty;
        }
        public int MedOrgId { get; set; }
        public int DocPrvdId { get; set; }
        public string Comment { get; set; }
        public Kind Kind { get; set; }
        public Guid MedRecordTypeGuid { get; set; }
    }
}
