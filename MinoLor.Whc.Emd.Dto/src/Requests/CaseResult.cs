/*
 * End of a medical case: the end date, plus result and discharge diagnosis as SprValue, under
 * camelCase JSON names. EndDate is not nullable, so when unset it holds DateTime.MinValue.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using Newtonsoft.Json;

    public class CaseResult
    {
        [JsonProperty(PropertyName = "endDate")]
        public DateTime EndDate { get; set; }

        [JsonProperty(PropertyName = "result")]
        public SprValue Result { get; set; }

        [JsonProperty(PropertyName = "dischargeDiagnosis")]
        public SprValue DischargeDiagnosis { get; set; }
    }
}
