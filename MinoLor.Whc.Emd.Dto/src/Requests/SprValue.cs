/*
 * Code and display name pair, serialized as code and displayName.
 */
using Newtonsoft.Json;

namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class SprValue
    {
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }
    }
}
