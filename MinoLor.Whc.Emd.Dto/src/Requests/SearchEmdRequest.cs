/*
 * Builds the document search URI from optional filters. Each filter is added only when set, in a
 * fixed order, as a name=value pair. The pairs are joined with & and appended to the base address
 * after a question mark.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using System.Collections.Generic;
    using Common.Dto.Reference;
    using Newtonsoft.Json;

    public class SearchEmdRequest : SearchRequest
    {
        public ReferenceValue Mkab { get; set; }

        public DateTime? CreationDate { get; set; }

        public string DocumentNumber { get; set; }

        public string EmdrId { get; set; }

        public ReferenceCodeValue Kind { get; set; }

        public Guid LocalUid { get; set; }

        public string MedicalCaseId { get; set; }

        public ReferenceCodeValue Organization { get; set; }

        public Guid PatientLocalId { get; set; }

        public string PatientSnils { get; set; }

        public int PageSize { get; set; }

        public int? PageNumber { get; set; }

        /// <summary>
        /// A string filter counts as unset when null or empty, a Guid filter when it is Guid.Empty,
        /// and Kind or Organization when null or when its Code is empty. With only DocumentNumber
        /// "A 1/2" and PageSize 20 set, the query is documentNumber=A%201%2F2&amp;pageSize=20.
        /// </summary>
        public override Uri BuildParameterUriString(string remdAddress)
        {
            var parameters = new List<string>();

            // заполнение параметров поиска
            if (CreationDate != null)
            {
                // Only the date part is sent, as year-month-day; the time of day is dropped.
                parameters.Add(string.Format("creationDate={0:yyyy-MM-dd}", CreationDate.Value));
            }
            if (!String.IsNullOrEmpty(DocumentNumber))
            {
                // Values, the JSON for kind and organization too, are URL-encoded.
                parameters.Add(string.Format("documentNumber={0}", Uri.EscapeDataString(DocumentNumber)));
            }
            if (!String.IsNullOrEmpty(EmdrId))
            {
                parameters.Add(string.Format("emdrId={0}", Uri.EscapeDataString(EmdrId)));
            }
            if (Kind != null && !string.IsNullOrEmpty(Kind.Code))
            {
                var kind = new SprValue();
                kind.Code = Kind.Code;
                parameters.Add(string.Format("kind={0}", Uri.EscapeDataString(JsonConvert.SerializeObject(kind))));
            }
            // Guids are written in their default lowercase hyphenated form without escaping, since
            // hex digits and hyphens need none.
            if (LocalUid != Guid.Empty)
            {
                parameters.Add(string.Format("localUid={0}", LocalUid));
            }
            if (!String.IsNullOrEmpty(MedicalCaseId))
            {
                parameters.Add(string.Format("medicalCaseId={0}", Uri.EscapeDataString(MedicalCaseId)));
            }
            if (Organization != null && !string.IsNullOrEmpty(Organization.Code))
            {
                var organization = new SprValue();
                organization.Code = Organization.Code;
                parameters.Add(string.Format("organization={0}", Uri.EscapeDataString(JsonConvert.SerializeObject(organization))));
            }
            if (PatientLocalId != Guid.Empty)
            {
                parameters.Add(string.Format("patientLocalId={0}", PatientLocalId));
            }
            if (!String.IsNullOrEmpty(PatientSnils))
            {
                parameters.Add(string.Format("patientSnils={0}", Uri.EscapeDataString(PatientSnils)));
            }
            // A PageSize of 0 or less is omitted. PageNumber is sent whenever it is set, even as
            // 0.
            if (PageSize > 0)
            {
                parameters.Add(string.Format("pageSize={0}", PageSize));
            }
            if (PageNumber != null)
            {
                parameters.Add(string.Format("pageNumber={0}", PageNumber.Value));
            }

            // The base is joined by plain concatenation, so with no filters the URI is the base
            // address followed by a bare question mark.
            var uri = new Uri(remdAddress + "?" + String.Join("&", parameters));

            return uri;
        }
    }
}
