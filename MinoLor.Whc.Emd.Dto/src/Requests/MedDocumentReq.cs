/*
 * The full document record, sent in request bodies and returned in RemdResponse and
 * SearchEmdResponse pages. It inherits localUid, kind and organization from DocumentBase, and
 * emdrId, errors, registration date and status from RegInfo. It adds patient, case, case result,
 * content, signatures and a replace reference.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class MedDocumentReq : DocumentBase
    {
        [JsonProperty(PropertyName = "system")]
        public string System { get; set; }

        [JsonProperty(PropertyName = "department")]
        public NameValue Department { get; set; }

        [JsonProperty(PropertyName = "documentNumber")]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// CreationDate uses the serializer's normal DateTime handling. CreationDateTime below goes
        /// through CustomDateConverter with a pattern that runs to milliseconds and a UTC offset.
        /// </summary>
        [JsonProperty(PropertyName = "creationDate")]
        public DateTime? CreationDate { get; set; }

        [JsonProperty(PropertyName = "creationDateTime")]
        [JsonConverter(typeof(CustomDateConverter), "yyyy-MM-ddTHH:mm:ss.fffzzz")]
        public DateTime? CreationDateTime { get; set; }

        [JsonProperty(PropertyName = "patient")]
        public Patient Patient { get; set; }

        [JsonProperty(PropertyName = "medicalCase")]
        public MedicalCase MedicalCase { get; set; }

        [JsonProperty(PropertyName = "caseResult")]
        public CaseResult CaseResult { get; set; }

        /// <summary>
        /// Content and organisation signature share the BinaryData shape, a string with its
        /// checksum; each PersonalSignature adds a signer to that shape.
        /// </summary>
        [JsonProperty(PropertyName = "docContent")]
        public BinaryData DocContent { get; set; }

        [JsonProperty(PropertyName = "orgSignature")]
        public BinaryData OrgSignature { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "personalSignatures")]
        public IEnumerable<PersonalSignature> PersonalSignatures { get; set; }

        /// <summary>
        /// Pluggable attributes travel as one raw string, not as a nested object.
        /// </summary>
        [JsonProperty(PropertyName = "pluggableAttributes")]
        public string PluggableAttributes { get; set; }

        [JsonProperty(PropertyName = "replace")]
        public Replace Replace { get; set; }
    }
}
