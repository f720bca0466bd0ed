/*
 * One association found by a search: type and id strings plus its target document, as listed in
 * SearchAssocResponse.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using Newtonsoft.Json;

    public class SearchAssocContent
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "targetDocument")]
        public TargetDocument TargetDocument { get; set; }
    }
}
