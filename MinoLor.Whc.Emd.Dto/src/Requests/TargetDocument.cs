/*
 * Adds a version, serialized as a string under "version", to DocumentBase.
 */
using System;
using Newtonsoft.Json;

namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class TargetDocument : DocumentBase
    {
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

    }
}
