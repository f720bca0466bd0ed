/*
 * Prescription states, written to JSON by name such as "Dispensed"; None is 0, the value when
 * unset.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MinoLor.ERP.Dto.Common
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PrescriptionState
    {
        None,
        Registred,
        Dispensed,
        PartiallyDispensed,
        Canceled,
        DelayedService,
    }
}
