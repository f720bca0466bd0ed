namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// A paged list of associations with totals.
    /// </summary>
    public class SearchAssocResponse : BaseEmdResponse
    {
        [JsonProperty(PropertyName = "first")]
        public bool First { get; set; }

        [JsonProperty(PropertyName = "last")]
        public bool Last { get; set; }

        [JsonProperty(PropertyName = "number")]
        public int Number { get; set; }

        [JsonProperty(PropertyName = "numberOfElements")]
        public int NumberOfElements { get; set; }

        [JsonProperty(PropertyName = "size")]
        public int Size { get; set; }

        [JsonProperty(PropertyName = "totalElements")]
        public int TotalElements { get; set; }

        [JsonProperty(PropertyName = "totalPages")]
        public int TotalPages { get; set; }

        [JsonProperty(PropertyName = "content")]
        public IReadOnlyCollection<SearchAssocContent> Content { get; set; }
    }
}
