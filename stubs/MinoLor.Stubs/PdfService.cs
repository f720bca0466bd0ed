// Stand-in for the PDF service (a renderer, not rebuilt): api/htmltopdf/convert answers a
// PdfRequest with the service's OperationResult, whose Data is a base64 one-page PDF of the page's
// text (markup dropped), set in the TrueType font that the setting Pdf:FontFile names.
using System.Net;
using System.Text.RegularExpressions;
using MinoLor.Pdf.Dto.BaseResult;
using MinoLor.Pdf.Dto.Models;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

namespace MinoLor.Stubs
{
    public static class PdfService
    {
        private const double Millimetre = 72 / 25.4;
        private const double FontSize = 10;

        public static void MapPdfService(this WebApplication app)
        {
            app.MapPost("/api/htmltopdf/convert", async (HttpRequest request) =>
            {
                var pdfRequest = await StandIns.ReadJson<PdfRequest>(request);
                var text = Text(pdfRequest?.Data ?? string.Empty);
                if (string.IsNullOrWhiteSpace(text))
                    return StandIns.Json(OperationResult<string>.Error("Страница не содержит текста"));

                var builder = new PdfDocumentBuilder();
                var font = builder.AddTrueTypeFont(File.ReadAllBytes(app.Configuration["Pdf:FontFile"]));
                var page = builder.AddPage(PageSize.A4);
                var options = pdfRequest.Options ?? new PdfOptions();
                var left = options.MarginLeft * Millimetre;
                var width = page.PageSize.Width - left - options.MarginRight * Millimetre;
                var y = page.PageSize.Height - options.MarginTop * Millimetre - FontSize;
                foreach (var line in Lines(text, line => page.MeasureText(line, FontSize, new PdfPoint(left, y), font).Last().EndBaseLine.X <= left + width))
                {
                    if (y < options.MarginBottom * Millimetre) break;
                    page.AddText(line, FontSize, new PdfPoint(left, y), font);
                    y -= FontSize * 1.4;
                }

                return StandIns.Json(OperationResult<string>.Success(Convert.ToBase64String(builder.Build())));
            });
        }

        /// <summary>
        /// The page's text: scripts and styles dropped, block ends made line breaks, tags removed.
        /// </summary>
        private static string Text(string html)
        {
            html = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<br\s*/?>|</(p|div|h\d|tr|li|pre|title)>", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }

        /// <summary>
        /// Splits the text into lines and wraps each at spaces so that it fits.
        /// </summary>
        private static IEnumerable<string> Lines(string text, Func<string, bool> fits)
        {
            foreach (var paragraph in text.Replace("\r", "").Split('\n'))
            {
                var line = string.Empty;
                foreach (var word in paragraph.Replace('\t', ' ').Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    var longer = line.Length == 0 ? word : line + " " + word;
                    if (fits(longer) || line.Length == 0) line = longer;
                    else
                    {
                        yield return line;
                        line = word;
                    }
                }
                yield return line;
            }
        }
    }
}
