/*
 * Print-form response: data, an unsigned 32-bit checksum and docType added to BaseEmdResponse.
 */
using Newtonsoft.Json;

namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class XslContentResponse : BaseEmdResponse
    {
        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

        [JsonProperty(PropertyName = "checksum")]
        public uint CheckSum { get; set; }

        [JsonProperty(PropertyName = "docType")]
        public string DocType { get; set; }
    }
}
