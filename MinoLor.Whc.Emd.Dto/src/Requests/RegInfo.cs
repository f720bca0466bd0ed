/*
 * Registration fields: emdrId, an errors array exposed as Error, registration date and status.
 * RegistrationDate is nullable, so a missing date reads back as null.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using Newtonsoft.Json;

    public class RegInfo
    {
        [JsonProperty(PropertyName = "emdrId")]
        public string EmdrId { get; set; }
        
        [JsonProperty(PropertyName = "errors")]
        public EmdError[] Error { get; set; }

        [JsonProperty(PropertyName = "registrationDate")]
        public DateTime? RegistrationDate { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
