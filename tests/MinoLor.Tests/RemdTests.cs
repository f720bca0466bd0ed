/*
 * Tests the static Remd client against HTTP endpoints served by one StandInsServer. xUnit creates
 * that server once for the class and shares it across all the tests. Most tests first store a
 * document through Sent and then query it by its local uid through another Remd operation. Errors
 * checks that a call failed and flattens its errors into key and message pairs for compact
 * assertions. Failure cases cover missing documents, invalid fields, a wrong path and an address
 * where nothing accepts connections, the last mapped to Remd.UnexpectedError.
 */
using System.Text;
using MinoLor.Whc.Common.Dto.Reference;
using MinoLor.Whc.Common.Dto.Result;
using MinoLor.Whc.Emd.Core;
using MinoLor.Whc.Emd.Dto;
using MinoLor.Whc.Emd.Dto.Requests;
using UglyToad.PdfPig;
using Xunit;

namespace MinoLor.Tests;

public class RemdTests : IClassFixture<StandInsServer>
{
    /// <summary>
    /// Used where a call must fail at the transport level rather than get an HTTP response.
    /// </summary>
    private const string NothingListens = "http://127.0.0.1:9/";
    private readonly StandInsServer server;

    public RemdTests(StandInsServer server) => this.server = server;

    /// <summary>
    /// The document number takes the first six hex digits of the uid. The content is sent as base64
    /// of its UTF-8 bytes, so "&lt;doc&gt;Эпикриз&lt;/doc&gt;" travels encoded and is decoded again
    /// in GetContent.
    /// </summary>
    private static MedDocumentReq NewDocument(Guid localUid, string organization = "1.2.643.1", string content = "<doc>Эпикриз</doc>") => new()
    {
        LocalUid = localUid.ToString(), Kind = new Kind { Code = "14" }, Organization = new SprValue { Code = organization },
        DocumentNumber = "N-" + localUid.ToString("N")[..6], CreationDate = new DateTime(2021, 7, 15),
        Patient = new Patient { Surname = "Иванов", Name = "Иван", Snils = "123-456-789 01", LocalId = Guid.NewGuid() },
        DocContent = new BinaryData { Data = Convert.ToBase64String(Encoding.UTF8.GetBytes(content)) },
        OrgSignature = new BinaryData { Data = "c2ln" }
    };

    /// <summary>
    /// Asserting success here makes a broken send fail at this step instead of in a later lookup.
    /// </summary>
    private Guid Sent(string organization = "1.2.643.1", string content = "<doc>Эпикриз</doc>")
    {
        var uid = Guid.NewGuid();
        Assert.Equal(ResultType.Success, Remd.SendDocument(NewDocument(uid, organization, content), server.StoreAddress).Result);
        return uid;
    }

    /// <summary>
    /// Fails the test unless the result is an error, then projects errors in server order.
    /// </summary>
    private static (string Key, string Message)[] Errors<T>(OperationResult<T> result)
    {
        Assert.Equal(ResultType.Error, result.Result);
        return result.Errors.Select(e => (e.Key, e.Message)).ToArray();
    }

    [Fact]
    public void SendDocument()
    {
        var uid = Sent();

        // Resending a stored uid must yield exactly one DUPLICATE_LOCAL_UID error.
        var repeated = Errors(Remd.SendDocument(NewDocument(uid), server.StoreAddress));
        Assert.Equal("DUPLICATE_LOCAL_UID", Assert.Single(repeated).Key);

        var invalid = NewDocument(Guid.NewGuid());
        invalid.Kind = null;
        invalid.DocContent = null;
        var fields = Errors(Remd.SendDocument(invalid, server.StoreAddress));
        // Only the text before the first colon is compared, and both field errors must arrive in
        // this order.
        Assert.Equal(new[] { "Поле \"kind\"", "Поле \"docContent\"" }, fields.Select(e => e.Message.Split(':')[0]));

        // A path the server does not route returns 404, and Remd reports that status code in the
        // message.
        var refused = Assert.Single(Errors(Remd.SendDocument(NewDocument(Guid.NewGuid()), server.BaseAddress + "api/nothing/")));
        Assert.Contains("Код ошибки HTTP: '404'", refused.Message);
        Assert.Equal(Remd.UnexpectedError, Assert.Single(Errors(Remd.SendDocument(NewDocument(Guid.NewGuid()), NothingListens))).Key);
    }

    [Fact]
    public void SearchEmd()
    {
        // A random suffix isolates this test's documents from others stored on the shared server.
        var organization = "1.2.643.search." + Guid.NewGuid().ToString("N")[..6];
        var first = Sent(organization);
        Sent(organization);
        // Stored under the default organization, so the search filter must exclude it.
        Sent();

        // Two documents match and PageSize is 1, so the page holds one element, is not the last,
        // and must be the first one sent.
        var page = Remd.SearchEmd<SearchEmdResponse>(new SearchEmdRequest
        {
            Organization = new ReferenceCodeValue { Code = organization }, PatientSnils = "12345678901", CreationDate = new DateTime(2021, 7, 15), PageSize = 1
        }, server.StoreAddress);
        Assert.Equal(ResultType.Success, page.Result);
        Assert.Equal((1, false), (page.Data.NumberOfElements, page.Data.Last));
        Assert.Equal(first.ToString(), page.Data.Content.Single().LocalUid);

        var associations = Remd.SearchEmd<SearchAssocResponse>(new SearchAssocRequest(first)
        {
            Organization = new ReferenceCodeValue { Code = organization }
        }, server.StoreAddress);
        Assert.Equal(ResultType.Success, associations.Result);
        Assert.Empty(associations.Data.Content);

        // An unknown uid in an association search reports DOCUMENT_NOT_FOUND.
        Assert.Equal("DOCUMENT_NOT_FOUND", Assert.Single(Errors(Remd.SearchEmd<SearchAssocResponse>(new SearchAssocRequest(Guid.NewGuid()), server.StoreAddress))).Key);
    }

    [Fact]
    public void GetContent()
    {
        var uid = Sent(content: "<doc>Содержимое</doc>");
        Assert.Equal("<doc>Содержимое</doc>", Encoding.UTF8.GetString(Convert.FromBase64String(Remd.GetContent(uid, server.StoreAddress).Data)));
        Assert.Equal("DOCUMENT_NOT_FOUND", Assert.Single(Errors(Remd.GetContent(Guid.NewGuid(), server.StoreAddress))).Key);
    }

    [Fact]
    public void GetXslContent()
    {
        var uid = Sent(content: "<doc>Печатная форма</doc>");
        var html = Remd.GetXslContent(uid, server.StoreAddress);
        // The stored XML comes back HTML-escaped, so its angle brackets appear as entities.
        Assert.Contains("&lt;doc&gt;Печатная форма&lt;/doc&gt;", html.Data);
        Assert.Equal("DOCUMENT_NOT_FOUND", Assert.Single(Errors(Remd.GetXslContent(Guid.NewGuid(), server.StoreAddress))).Key);
    }

    [Fact]
    public void GetRegInfo()
    {
        var info = Remd.GetRegInfo(Sent(), server.StoreAddress);
        Assert.Equal(ResultType.Success, info.Result);
        Assert.False(string.IsNullOrEmpty(info.Data.EmdrId));
        // Only the date part is compared, against the test machine's current day.
        Assert.Equal(DateTime.Today, info.Data.RegistrationDate.Value.Date);
        Assert.Equal("registered", info.Data.Status);

        // Unlike GetContent, an unknown uid here surfaces as UnexpectedError rather than
        // DOCUMENT_NOT_FOUND.
        Assert.Equal(Remd.UnexpectedError, Assert.Single(Errors(Remd.GetRegInfo(Guid.NewGuid(), server.StoreAddress))).Key);
    }

    [Fact]
    public void ConvertToPdf()
    {
        // PDF conversion uses the base address, not the document store path.
        var pdf = Remd.ConvertToPdf("<html><body><h1>Эпикриз</h1><p>Выздоровление &amp; выписка</p></body></html>", server.BaseAddress);
        Assert.Equal(ResultType.Success, pdf.Result);
        using (var document = PdfDocument.Open(Convert.FromBase64String(pdf.Data)))
            Assert.Equal("Эпикриз Выздоровление & выписка", string.Join(" ", Assert.Single(document.GetPages()).GetWords().Select(w => w.Text)));

        // Markup with only whitespace text is rejected with this message.
        Assert.Equal("Страница не содержит текста", Assert.Single(Errors(Remd.ConvertToPdf("<p> </p>", server.BaseAddress))).Message);
        Assert.Equal(Remd.UnexpectedError, Assert.Single(Errors(Remd.ConvertToPdf("<p>x</p>", NothingListens))).Key);
    }

    [Fact]
    public void GetXml()
    {
        var xml = Remd.GetXml(1, EmdTypeGuids.Epicrisis, Guid.Empty, server.BaseAddress, "ticket");
        Assert.Equal(ResultType.Success, xml.Result);
        Assert.Contains("<ClinicalDocument", xml.Data);

        // With Guid.Empty as the third argument, Directions fails as UnexpectedError; with
        // EmdDtdGuids.Direction, the service's own not-found message is passed through.
        Assert.Equal(Remd.UnexpectedError, Assert.Single(Errors(Remd.GetXml(1, EmdTypeGuids.Directions, Guid.Empty, server.BaseAddress, "ticket"))).Key);
        Assert.Equal("Ошибка обращения к сервису XML: Документ 1 для метода direction не найден",
            Assert.Single(Errors(Remd.GetXml(1, EmdTypeGuids.Directions, EmdDtdGuids.Direction, server.BaseAddress, "ticket"))).Message);
    }
}
