/*
 * Medical case data: case Guid, card number, case type, readmission and diagnosis values, and
 * start date.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using Newtonsoft.Json;

    public class MedicalCase
    {
        /// <summary>
        /// CaseId and StartDate are non-nullable, so when unset they hold Guid.Empty and
        /// DateTime.MinValue and can never be null.
        /// </summary>
        [JsonProperty(PropertyName = "caseId")]
        public Guid CaseId { get; set; }

        [JsonProperty(PropertyName = "cardNumber")]
        public string CardNumber { get; set; }

        [JsonProperty(PropertyName = "caseType")]
        public SprValue CaseType { get; set; }

        [JsonProperty(PropertyName = "reAdmission")]
        public SprValue ReAdmission { get; set; }

        [JsonProperty(PropertyName = "diagnosis")]
        public SprValue Diagnosis { get; set; }
        
        [JsonProperty(PropertyName = "startDate")]
        public DateTime StartDate { get; set; }
    }
}
