/*
 * Pairs a localId SprValue with a name; MedDocumentReq uses it for the department and LpuInfo for
 * Podr.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using Newtonsoft.Json;

    public class NameValue
    {
        [JsonProperty(PropertyName = "localId")]
        public SprValue LocalId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
