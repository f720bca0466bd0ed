// Stand-in for the XML service that builds SEMD documents (an outside server that can't be had
// here): document/xml/{method}/{docId} answers the file {method}/{docId}.xml from the folder that
// the setting Xml:Folder names (relative to the content root), and 400 with a message when there is
// none.
namespace MinoLor.Stubs
{
    public static class XmlService
    {
        public static void MapXmlService(this WebApplication app)
        {
            app.MapGet("/document/xml/{method}/{docId:int}", (string method, int docId) =>
            {
                var file = Path.Combine(app.Environment.ContentRootPath, app.Configuration["Xml:Folder"], method, $"{docId}.xml");
                return File.Exists(file)
                    ? Results.Text(File.ReadAllText(file), "application/xml")
                    : Results.Text($"Документ {docId} для метода {method} не найден", "text/plain; charset=utf-8", statusCode: 400);
            });
        }
    }
}
