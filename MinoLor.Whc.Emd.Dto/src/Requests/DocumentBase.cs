/*
 * Adds localUid, kind and organization to RegInfo's registration fields; MedDocumentReq builds on
 * it.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using Newtonsoft.Json;

    public class DocumentBase : RegInfo
    {
        [JsonProperty(PropertyName = "localUid")]
        public string LocalUid { get; set; }

        [JsonProperty(PropertyName = "kind")]
        public Kind Kind { get; set; }

        [JsonProperty(PropertyName = "organization")]
        public SprValue Organization { get; set; }
    }
}
