/*
 * Options for PDF generation; the constructor fills in defaults, so a new or partly deserialized
 * instance keeps them for any property that is not set.
 */
namespace MinoLor.Pdf.Dto.Models
{
    public class PdfOptions
    {
        public PdfOptions()
        {
            this.MarginLeft = 20;
            this.MarginRight = 20;
            this.MarginTop = 20;
            this.MarginBottom = 10;
            this.PdfStandart = PdfStandart.PdfA;
            this.JavaScriptEnabled = true;
            // Load-time bounds default to 0 and 120, and nothing here checks that MinPageLoadTime
            // stays at or below MaxPageLoadTime.
            this.MinPageLoadTime = 0;
            this.MaxPageLoadTime = 120;
            this.AutoFitWidth = HtmlToPdfPageFitMode.ShrinkOnly;
        }

        public int MarginLeft { get; set; }

        public int MarginRight { get; set; }

        public int MarginTop { get; set; }

        public int MarginBottom { get; set; }

        public HtmlToPdfPageFitMode AutoFitWidth { get; set; }

        public PdfStandart PdfStandart { get; set; }

        public bool JavaScriptEnabled { get; set; }

        public int MinPageLoadTime { get; set; }

        public int MaxPageLoadTime { get; set; }

    }
}
