/*
 * Holds a string payload with an unsigned checksum, serialized under the PascalCase names Data and
 * CheckSum, unlike the lowercase data and checksum of Requests.BinaryData.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using Newtonsoft.Json;

    public class EmdBinaryData
    {
        public EmdBinaryData()
        {
            Data = string.Empty;
            CheckSum = 0;
        }

        [JsonProperty(PropertyName = "Data")]
        public string Data { get; set; }

        [JsonProperty(PropertyName = "CheckSum")]
        public uint CheckSum { get; set; }
    }
}
