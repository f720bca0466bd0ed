// Stand-in for the regional electronic medical document store (an outside server that can't be had
// here). It keeps the documents it is sent in memory, refuses invalid or repeated ones with coded
// errors, and answers searches, signed content, the printable form and associations from what it
// keeps. Its base address is /api/emd/.
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using MinoLor.Whc.Emd.Dto.Requests;
using Newtonsoft.Json;

namespace MinoLor.Stubs
{
    public static class DocumentStore
    {
        private static readonly ConcurrentDictionary<Guid, MedDocumentReq> Documents = new();
        private static int lastEmdrId;

        public static void MapDocumentStore(this WebApplication app)
        {
            app.MapPost("/api/emd/", async (HttpRequest request) =>
            {
                MedDocumentReq document;
                try
                {
                    document = await StandIns.ReadJson<MedDocumentReq>(request);
                }
                catch (JsonException ex)
                {
                    return StandIns.Json(new BaseEmdResponse { Status = "error", Error = new RemdError { Code = "BAD_REQUEST", Message = ex.Message } }, 400);
                }

                var fieldErrors = new List<FieldError>();
                if (!Guid.TryParse(document?.LocalUid, out var localUid))
                    fieldErrors.Add(new FieldError { Field = "localUid", Message = "не задан или не является GUID" });
                if (string.IsNullOrEmpty(document?.Kind?.Code))
                    fieldErrors.Add(new FieldError { Field = "kind", Message = "не задан вид документа" });
                if (string.IsNullOrEmpty(document?.DocContent?.Data))
                    fieldErrors.Add(new FieldError { Field = "docContent", Message = "не задано содержимое документа" });
                if (fieldErrors.Count > 0)
                    return StandIns.Json(new BaseEmdResponse { Status = "error",
                        Error = new RemdError { Code = "VALIDATION_ERROR", Message = "Документ не прошёл проверку", FieldErrors = fieldErrors.ToArray() } }, 400);

                document.EmdrId = $"{DateTime.Now:yyyyMMdd}{Interlocked.Increment(ref lastEmdrId):D6}";
                document.RegistrationDate = DateTime.Now;
                document.Status = "registered";
                if (!Documents.TryAdd(localUid, document))
                    return StandIns.Json(new BaseEmdResponse { Status = "error",
                        Errors = new[] { new RemdError { Code = "DUPLICATE_LOCAL_UID", Message = $"Документ с localUid {localUid} уже зарегистрирован" } } }, 400);

                return StandIns.Json(new AddEmdResponse { Status = "success" });
            });

            app.MapGet("/api/emd/", (HttpRequest request) =>
            {
                var query = request.Query;
                string Code(string key) => query.ContainsKey(key) ? JsonConvert.DeserializeObject<SprValue>(query[key])?.Code : null;
                bool Matches(string filter, string value) => string.IsNullOrEmpty(filter) || string.Equals(filter, value, StringComparison.OrdinalIgnoreCase);

                var kind = Code("kind");
                var organization = Code("organization");
                var found = Documents.Values.Where(d =>
                        Matches(query["creationDate"], d.CreationDate?.ToString("yyyy-MM-dd")) &&
                        Matches(query["documentNumber"], d.DocumentNumber) &&
                        Matches(query["emdrId"], d.EmdrId) &&
                        Matches(kind, d.Kind?.Code) &&
                        Matches(query["localUid"], d.LocalUid) &&
                        Matches(query["medicalCaseId"], d.MedicalCase?.CaseId.ToString()) &&
                        Matches(organization, d.Organization?.Code) &&
                        Matches(query["patientLocalId"], d.Patient?.LocalId.ToString()) &&
                        Matches(query["patientSnils"], d.Patient?.Snils))
                    .OrderBy(d => d.EmdrId).ToList();

                var size = int.TryParse(query["pageSize"], out var pageSize) && pageSize > 0 ? pageSize : 10;
                var number = int.TryParse(query["pageNumber"], out var pageNumber) ? pageNumber : 0;
                var page = found.Skip(number * size).Take(size).ToList();
                return StandIns.Json(new SearchEmdResponse
                {
                    Status = "success", First = number == 0, Last = (number + 1) * size >= found.Count,
                    Number = number, NumberOfElements = page.Count, Size = size, Content = page
                });
            });

            app.MapGet("/api/emd/{uid:guid}/signed-content", (Guid uid) =>
                Documents.TryGetValue(uid, out var document)
                    ? StandIns.Json(new SignedContentResponse
                    {
                        Status = "success", DocContent = document.DocContent, OrgSignature = document.OrgSignature,
                        PersonalSignatures = document.PersonalSignatures
                    })
                    : NotFound(uid));

            app.MapGet("/api/emd/{uid:guid}/xsl-content", (Guid uid, string docType) =>
            {
                if (!Documents.TryGetValue(uid, out var document)) return NotFound(uid);
                var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>")
                    .Append(WebUtility.HtmlEncode(document.DocumentNumber ?? document.LocalUid)).Append("</title></head><body>")
                    .Append("<h1>Электронный медицинский документ ").Append(WebUtility.HtmlEncode(document.DocumentNumber)).Append("</h1>")
                    .Append("<p>Регистрационный номер: ").Append(document.EmdrId).Append(", дата регистрации: ")
                    .Append($"{document.RegistrationDate:dd.MM.yyyy}").Append("</p>")
                    .Append("<pre>").Append(WebUtility.HtmlEncode(Content(document.DocContent.Data))).Append("</pre></body></html>")
                    .ToString();
                return StandIns.Json(new XslContentResponse { Status = "success", Data = html, DocType = docType });
            });

            app.MapGet("/api/emd/{uid:guid}/associations", (Guid uid, int? pageSize, int? pageNumber) =>
                Documents.ContainsKey(uid)
                    ? StandIns.Json(new SearchAssocResponse
                    {
                        Status = "success", First = true, Last = true, Number = pageNumber ?? 0, Size = pageSize ?? 10,
                        Content = Array.Empty<SearchAssocContent>()
                    })
                    : NotFound(uid));
        }

        private static IResult NotFound(Guid uid) => StandIns.Json(new BaseEmdResponse
        {
            Status = "error", Error = new RemdError { Code = "DOCUMENT_NOT_FOUND", Message = $"Документ с localUid {uid} не найден" }
        }, 404);

        /// <summary>
        /// The document's content is sent base64-encoded; other text is shown as it came.
        /// </summary>
        private static string Content(string data)
        {
            var bytes = new byte[data.Length];
            return Convert.TryFromBase64String(data, bytes, out var length) ? Encoding.UTF8.GetString(bytes, 0, length) : data;
        }
    }
}
