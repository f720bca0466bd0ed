/*
 * One page of document search results: first and last flags, page number, element count, size and
 * MedDocumentReq items. Unlike SearchAssocResponse, it carries no totals.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class SearchEmdResponse : BaseEmdResponse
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

        /// <summary>
        /// Content is a read-only collection, so callers iterate the page rather than add to it.
        /// </summary>
        [JsonProperty(PropertyName = "content")]
        public IReadOnlyCollection<MedDocumentReq> Content { get; set; }
    }
}
