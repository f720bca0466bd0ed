// Builds the one web app that hosts every stand-in; see each Map* file for what it stands in for.
using Newtonsoft.Json;

namespace MinoLor.Stubs
{
    public static class StandIns
    {
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            app.MapDocumentStore();
            app.MapPdfService();
            app.MapXmlService();
            return app;
        }

        /// <summary>
        /// Newtonsoft.Json, as the contracts' attributes expect; nulls are left out.
        /// </summary>
        public static IResult Json(object value, int statusCode = 200) => Results.Content(
            JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }),
            "application/json", null, statusCode);

        public static async Task<T> ReadJson<T>(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }
    }
}
