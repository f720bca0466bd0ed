using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MinoLor.ERP.Dto.Common
{
    /// <summary>
    /// Serialized as a string name, like the other string enums here.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ReleasePeriod
    {
        Weekly, //Св.норме (на неделю)
        Monthly, //Св.норме (на месяц)
        Other, //Прочее
    }
}
