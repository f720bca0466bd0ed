/*
 * Checks the shared contract types in memory, with no host and no database. It covers three
 * OperationResult types built from an exception chain, enums written by name, the phone and SNILS
 * setters on Signer and Patient, EmdStatus codes, the URLs built by the store requests, and the
 * DocTypeReference helpers. The using aliases tell apart three generic OperationResult types that
 * share a name but live in different namespaces.
 */
using MinoLor.Whc.Emd.Dto;
using MinoLor.Whc.Emd.Dto.Requests;
using MinoLor.Whc.Common.Dto.Reference;
using Newtonsoft.Json;
using Xunit;
using ErpResult = MinoLor.ERP.Dto.Common.OperationResult<int>;
using WhcResult = MinoLor.Whc.Common.Dto.Result.OperationResult<int>;
using PdfResult = MinoLor.Pdf.Dto.BaseResult.OperationResult<int>;

namespace MinoLor.Tests;

public class ContractTests
{
    /// <summary>
    /// A three-level chain (outer, then middle, then inner) shared by every case in ErpResult,
    /// WhcResult and PdfResult.
    /// </summary>
    private static readonly Exception Chain = new("outer", new Exception("middle", new Exception("inner")));

    [Fact]
    public void ErrorFromExceptionListsInnermostMessageFirst()
    {
        // ERP and Whc list one error per exception, innermost first, each with a null Key. ERP
        // also stores the value it is given, 7, as Data.
        var erp = ErpResult.Error(Chain, 7);
        Assert.Equal(new[] { "inner", "middle", "outer" }, erp.Errors.Select(e => e.Message));
        Assert.All(erp.Errors, e => Assert.Null(e.Key));
        Assert.Equal(7, erp.Data);

        var whc = WhcResult.Error(Chain);
        Assert.Equal(new[] { "inner", "middle", "outer" }, whc.Errors.Select(e => e.Message));
        Assert.All(whc.Errors, e => Assert.Null(e.Key));
        Assert.Equal(MinoLor.Whc.Common.Dto.Result.ResultType.Error, whc.Result);
        // An error built from a plain string gets an empty Key, not a null one.
        Assert.Equal("", WhcResult.Error("text").Errors.Single().Key);

        // The PDF contract gives a single error: a fixed prefix followed by the outermost message
        // only.
        var pdf = PdfResult.Error(Chain);
        Assert.Equal("Ошибка сервиса взаимодействия: outer", pdf.Errors.Single().Message);
        Assert.Equal(MinoLor.Pdf.Dto.BaseResult.ResultType.Error, pdf.Result);
    }

    [Fact]
    public void StringEnumsGoOnTheWireByName()
    {
        // Result and the ERP enums travel as their names in both directions, as the round trip of
        // Frm3Mi below shows.
        Assert.Contains("\"Result\":\"Success\"", JsonConvert.SerializeObject(WhcResult.Success(1)));
        Assert.Contains("\"Result\":\"Error\"", JsonConvert.SerializeObject(PdfResult.Error("x")));
        Assert.Equal("\"Registred\"", JsonConvert.SerializeObject(MinoLor.ERP.Dto.Common.PrescriptionState.Registred));
        Assert.Equal("\"Sended\"", JsonConvert.SerializeObject(MinoLor.ERP.Dto.Common.SemdState.Sended));
        Assert.Equal("\"Frm1481U04\"", JsonConvert.SerializeObject(MinoLor.ERP.Dto.Common.PrescriptionForm.Frm1481U04));
        Assert.Equal(MinoLor.ERP.Dto.Common.PrescriptionForm.Frm3Mi,
            JsonConvert.DeserializeObject<MinoLor.ERP.Dto.Common.PrescriptionForm>("\"Frm3Mi\""));
    }

    [Theory]
    [InlineData("+7 (912) 345-67-89", "89123456789")]
    [InlineData("8-912-345-67-89", "89123456789")]
    [InlineData("9123456789", null)]
    [InlineData("+1 (912) 345-67-89", null)]
    [InlineData("", null)]
    public void SignerPhoneIsNormalised(string given, string expected)
    {
        // Both the "+7" and the "8" forms end up as 11 digits starting with 8, so "+7 (912)
        // 345-67-89" becomes "89123456789". Ten bare digits, a "+1" country code or an empty
        // string give null.
        Assert.Equal(expected, new Signer { Phone = given }.Phone);
    }

    [Fact]
    public void SnilsLosesDashesAndSpaces()
    {
        // Dashes and spaces are dropped on both types. On Patient an empty string becomes null.
        Assert.Equal("12345678901", new Signer { Snils = "123-456-789 01" }.Snils);
        Assert.Equal("12345678901", new Patient { Snils = "123-456-789 01" }.Snils);
        Assert.Null(new Patient { Snils = "" }.Snils);
        Assert.Null(new Patient { Snils = null }.Snils);
        Assert.Null(new Signer { Snils = null }.Snils);
    }

    [Theory]
    [InlineData(null, false)]
    [InlineData("", false)]
    [InlineData("01", false)]
    [InlineData("05", false)]
    [InlineData("06", true)]
    [InlineData("10", true)]
    [InlineData("1", true)]
    public void IsSendedToRemd(string code, bool expected)
    {
        // "1" counts as sent while "01" does not, so the codes aren't read as plain numbers.
        Assert.Equal(expected, EmdStatus.IsSendedToRemd(code));
    }

    [Fact]
    public void RequestsBuildTheStoreAddresses()
    {
        // A fixed uid keeps the expected URLs literal.
        var uid = new Guid("AB000000-0000-0000-0000-0000000000CD");
        const string store = "http://store/api/emd/";

        // An empty search still ends in "?".
        Assert.Equal("http://store/api/emd/?", new SearchEmdRequest().BuildParameterUriString(store).ToString());
        var search = new SearchEmdRequest
        {
            CreationDate = new DateTime(2021, 7, 15, 10, 0, 0),
            EmdrId = "R1",
            Kind = new ReferenceCodeValue { Code = "35" },
            LocalUid = uid,
            Organization = new ReferenceCodeValue { Code = "1.2.3" },
            PageSize = 5,
            PageNumber = 0
        };
        // Only parameters that were set appear, in this order. PageNumber 0 counts as set. The
        // date keeps only yyyy-MM-dd, and each reference is written as JSON with a null
        // displayName. The URL is unescaped before the comparison.
        Assert.Equal("http://store/api/emd/?creationDate=2021-07-15&emdrId=R1&kind={\"code\":\"35\",\"displayName\":null}" +
                     $"&localUid={uid}&organization={{\"code\":\"1.2.3\",\"displayName\":null}}&pageSize=5&pageNumber=0",
            Uri.UnescapeDataString(search.BuildParameterUriString(store).ToString()));

        // The uid becomes a path segment. xsl-content adds docType=html, and associations defaults
        // to pageSize=10.
        Assert.Equal($"{store}{uid}/signed-content", new SignedContentRequest(uid).BuildParameterUriString(store).ToString());
        Assert.Equal($"{store}{uid}/xsl-content?docType=html", new XslContentRequest(uid).BuildParameterUriString(store).ToString());
        Assert.Equal($"{store}{uid}/associations?pageSize=10", new SearchAssocRequest(uid).BuildParameterUriString(store).ToString());
        // With 0 as the second argument the URL carries no pageSize, and kind and organization go
        // out as targetKind and targetOrganization.
        var assoc = new SearchAssocRequest(uid, 0) { Kind = new ReferenceCodeValue { Code = "35" }, Organization = new ReferenceCodeValue { Code = "1.2" }, PageNumber = 1 };
        Assert.Equal($"{store}{uid}/associations?targetKind={{\"code\":\"35\",\"displayName\":null}}&targetOrganization={{\"code\":\"1.2\",\"displayName\":null}}&pageNumber=1",
            Uri.UnescapeDataString(assoc.BuildParameterUriString(store).ToString()));

        // An empty uid makes each request throw a plain Exception, since Assert.Throws checks the
        // exact type.
        Assert.Throws<Exception>(() => new SignedContentRequest(Guid.Empty).BuildParameterUriString(store));
        Assert.Throws<Exception>(() => new XslContentRequest(Guid.Empty).BuildParameterUriString(store));
        Assert.Throws<Exception>(() => new SearchAssocRequest(Guid.Empty).BuildParameterUriString(store));
    }

    [Fact]
    public void DocTypeReferenceHelpersPickTheDtdGuid()
    {
        // Each helper must pick its own EmdDtdGuids constant and keep the document id it was
        // given, 5.
        var refs = new[]
        {
            (DocTypeReference.TAP(5), EmdDtdGuids.Tap), (DocTypeReference.MedRecord(5), EmdDtdGuids.MedRecord),
            (DocTypeReference.EhrMedRecord(5), EmdDtdGuids.EhrMedRecord), (DocTypeReference.Research(5), EmdDtdGuids.Research),
            (DocTypeReference.MseExamination(5), EmdDtdGuids.MseExamination),
            (DocTypeReference.BirthCertificate(5), EmdDtdGuids.BirthCertificate),
            (DocTypeReference.DeadCertificate(5), EmdDtdGuids.DeadCertificate)
        };
        Assert.All(refs, r => Assert.Equal((r.Item2, 5), (r.Item1.EmdDtdGuid, r.Item1.DocumentId)));
    }
}
