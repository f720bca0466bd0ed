/*
 * Document kind as a code with its code system, code-system name and display name, under camelCase
 * JSON names.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using Newtonsoft.Json;

    public class Kind
    {
        /// <summary>
        /// Id and Guid carry no JsonProperty, so by default Newtonsoft writes them as Id and Guid
        /// beside the camelCase members.
        /// </summary>
        public int Id { get; set; }
        public Guid Guid { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "codeSystem")]
        public string CodeSystem { get; set; }

        [JsonProperty(PropertyName = "codeSystemName")]
        public string CodeSystemName { get; set; }

        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }
    }
}
