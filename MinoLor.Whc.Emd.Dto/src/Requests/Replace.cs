/*
 * Refers to another document by a root string and a nullable version, serialized as root and
 * version.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System.ComponentModel;
    using Newtonsoft.Json;

    public class Replace
    {
        [JsonProperty(PropertyName = "root")]
        public string Root { get; set; }

        [JsonProperty(PropertyName = "version"), DefaultValue("-1")]
        public int? Version { get; set; }
    }
}
