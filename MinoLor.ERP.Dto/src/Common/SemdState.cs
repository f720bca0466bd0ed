/*
 * Document send states, written to JSON by name; Sended is 0, the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MinoLor.ERP.Dto.Common
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SemdState
    {
        Sended,
        Registered,
        Error,
    }
}
