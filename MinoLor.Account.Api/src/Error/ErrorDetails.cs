/*
 * Holds a status code and message and serializes them as camelCase JSON, for example
 * {"statusCode":500,"message":"..."}, to form an error response body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MinoLor.Account.Api.Error
{
    public class ErrorDetails
    {
        public int StatusCode { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            var jsonSettings = new JsonSerializerSettings();
            jsonSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            return JsonConvert.SerializeObject(this, jsonSettings);
        }
    }
}
