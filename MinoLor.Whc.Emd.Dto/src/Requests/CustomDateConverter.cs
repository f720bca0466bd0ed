/*
 * Json.NET converter that writes and parses dates with a caller-chosen format string.
 */
using Newtonsoft.Json.Converters;

namespace MinoLor.Whc.Emd.Dto.Requests
{
   public class CustomDateConverter : IsoDateTimeConverter
    {
        public CustomDateConverter(string format)
        {
            // Overrides the base ISO default for both writing and reading.
            DateTimeFormat = format;
        }
    }
}
