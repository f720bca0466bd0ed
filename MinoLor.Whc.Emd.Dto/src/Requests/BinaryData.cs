/*
 * Payload string with an unsigned checksum, named data and checksum in JSON; MedDocumentReq and
 * PersonalSignature use it for content and signatures.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using Newtonsoft.Json;

    public class BinaryData
    {
        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

        [JsonProperty(PropertyName = "checksum")]
        public uint CheckSum { get; set; }
    }
}
