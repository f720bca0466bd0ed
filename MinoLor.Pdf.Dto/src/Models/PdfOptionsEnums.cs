/*
 * Without StringEnumConverter these enums serialize as numbers, so member order fixes their
 * meaning.
 */
namespace MinoLor.Pdf.Dto.Models
{
    public enum HtmlToPdfPageFitMode
    {
        NoAdjustment,
        ShrinkOnly,
        AutoFit,
    }

    public enum PdfStandart
    {
        Full,
        PdfA,
        PdfX,
        PdfSiqQLevelA,
        PdfSiqQLevelB
    }
}
