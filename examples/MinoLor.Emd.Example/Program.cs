// Walks one SEMD through Remd: gets its XML from the XML service, sends it to the document store,
// reads back its registration, content and printable form, converts that to PDF and writes the file.
// Arguments: the stand-ins' base address (default http://127.0.0.1:5100/), the PDF file to write.
using System.Text;
using MinoLor.Whc.Common.Dto.Result;
using MinoLor.Whc.Emd.Core;
using MinoLor.Whc.Emd.Dto;
using MinoLor.Whc.Emd.Dto.Requests;

// All trailing slashes are trimmed and one is added back, so the relative paths inside Remd extend
// the base instead of replacing its last segment.
var baseAddress = args.Length > 0 ? args[0].TrimEnd('/') + "/" : "http://127.0.0.1:5100/";
var pdfFile = args.Length > 1 ? args[1] : "semd.pdf";
// The trailing slash matters for the signed-content and associations paths, which are resolved
// relative to this address.
var storeAddress = baseAddress + "api/emd/";

// Prints either the result or every error as [key] message, and returns whether the step
// succeeded.
bool Report<T>(string step, OperationResult<T> result, Func<T, string> show)
{
    Console.WriteLine(result.Result == ResultType.Success
        ? $"{step}: {show(result.Data)}"
        : $"{step} failed: " + string.Join("; ", result.Errors.Select(e => $"[{e.Key}] {e.Message}")));
    return result.Result == ResultType.Success;
}

// Guid.Empty is enough here because the Epicrisis branch ignores dtdGuid.
var xml = Remd.GetXml(1, EmdTypeGuids.Epicrisis, Guid.Empty, baseAddress, "example-ticket");
if (!Report("GetXml", xml, x => $"{x.Length} characters of XML")) return 1;

var localUid = Guid.NewGuid();
var document = new MedDocumentReq
{
    LocalUid = localUid.ToString(),
    Kind = new Kind { Code = "14", DisplayName = "Эпикриз по законченному случаю амбулаторный" },
    Organization = new SprValue { Code = "1.2.643.5.1.13.13.12.2.77.0", DisplayName = "ГБУЗ Пример" },
    System = "MinoLor",
    DocumentNumber = "EX-" + localUid.ToString("N")[..6],
    CreationDate = DateTime.Today,
    CreationDateTime = DateTime.Now,
    Patient = new Patient { Surname = "Иванов", Name = "Иван", BirthDate = new DateTime(1980, 5, 1), LocalId = Guid.NewGuid(), Snils = "123-456-789 01" },
    DocContent = new BinaryData { Data = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.Data)) },
    OrgSignature = new BinaryData { Data = "MIAGCSqGSIb3DQEHAqCAMIACAQEx" }
};
// The run stops if sending fails, because every later step reads the document back by its local
// uid.
if (!Report("SendDocument", Remd.SendDocument(document, storeAddress), _ => $"document {localUid} sent")) return 1;

// Failures of GetRegInfo and GetContent are only printed, and the run goes on.
Report("GetRegInfo", Remd.GetRegInfo(localUid, storeAddress), r => $"emdrId {r.EmdrId}, registered {r.RegistrationDate:yyyy-MM-dd HH:mm}, status {r.Status}");
Report("GetContent", Remd.GetContent(localUid, storeAddress), c => $"{c.Length} characters of base64 content");
var html = Remd.GetXslContent(localUid, storeAddress);
if (!Report("GetXslContent", html, h => $"{h.Length} characters of HTML")) return 1;

var pdf = Remd.ConvertToPdf(html.Data, baseAddress);
if (!Report("ConvertToPdf", pdf, p => $"{p.Length} characters of base64 PDF")) return 1;
// FromBase64String throws if the PDF data is not valid base64.
File.WriteAllBytes(pdfFile, Convert.FromBase64String(pdf.Data));
Console.WriteLine($"PDF written to {Path.GetFullPath(pdfFile)}");
return 0;
