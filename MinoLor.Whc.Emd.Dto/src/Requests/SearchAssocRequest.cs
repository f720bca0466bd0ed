/*
 * Builds the URI that finds documents associated with one document, keyed by LocalUid. Optional
 * target kind, target organization, page size and page number go into the query. The path is the
 * lowercase LocalUid followed by /associations, resolved against the remdAddress base.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using System.Collections.Generic;
    using Common.Dto.Reference;
    using Newtonsoft.Json;

    public class SearchAssocRequest : SearchRequest
    {
        public Guid LocalUid { get; set; }

        public ReferenceCodeValue Kind { get; set; }

        public ReferenceCodeValue Organization { get; set; }

        public int PageSize { get; set; }

        public int? PageNumber { get; set; }

        /// <summary>
        /// PageSize defaults to 10, so a plain call adds pageSize=10 to the query. Kind,
        /// Organization and PageNumber start null and are left out until set.
        /// </summary>
        public SearchAssocRequest(Guid localUid, int pageSize = 10)
        {
            LocalUid = localUid;
            PageSize = pageSize;
        }

        /// <summary>
        /// Throws before any URI work if LocalUid is Guid.Empty, because the path needs it.
        /// Parameters are added in a fixed order and joined with &amp;. With none set, the URI ends
        /// in associations? with an empty query.
        /// </summary>
        public override Uri BuildParameterUriString(string remdAddress)
        {
            if (LocalUid == Guid.Empty)
            {
                throw new Exception("При построении запроса на поиск связанных документов обнаружен пустой localUid направления на МСЭ.");
            }

            // сформированный запрос
            var parameters = new List<string>();
            // Sent only when Code is non-empty. The SprValue carries just that code, serialized to
            // JSON and percent-escaped.
            if (Kind != null && !string.IsNullOrEmpty(Kind.Code))
            {
                var kindVal = new SprValue
                {
                    Code = Kind.Code
                };
                parameters.Add(string.Format("targetKind={0}", Uri.EscapeDataString(JsonConvert.SerializeObject(kindVal))));
            }
            if (Organization != null && !string.IsNullOrEmpty(Organization.Code))
            {
                var orgVal = new SprValue
                {
                    Code = Organization.Code
                };
                parameters.Add(string.Format("targetOrganization={0}", Uri.EscapeDataString(JsonConvert.SerializeObject(orgVal))));
            }
            // A size of zero or less is left out. PageNumber is sent whenever it is set, including
            // 0.
            if (PageSize > 0)
            {
                parameters.Add(string.Format("pageSize={0}", PageSize));
            }
            if (PageNumber != null)
            {
                parameters.Add(string.Format("pageNumber={0}", PageNumber.Value));
            }

            // строим uri
            var uri = new Uri(remdAddress);
            // Guid.ToString gives the hyphenated form, which is lowered here.
            var reqUri = LocalUid.ToString().ToLower() + "/associations?" + String.Join("&", parameters);
            // Relative resolution keeps the base path only if remdAddress ends with a slash.
            // Without one, the last segment of the base is replaced by the LocalUid segment.
            return new Uri(uri, reqUri);
        }
    }
}
