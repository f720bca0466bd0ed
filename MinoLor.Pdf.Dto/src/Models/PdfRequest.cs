/*
 * Top-level request that bundles Data with Options, Properties and a HasExternalScripts flag; the
 * constructor leaves every reference member non-null, with default options and metadata.
 */
namespace MinoLor.Pdf.Dto.Models
{
    public class PdfRequest
    {
        public PdfRequest()
        {
            this.Data = string.Empty;
            this.Options = new PdfOptions();
            this.Properties = new PdfProperties();
            this.HasExternalScripts = false;
        }

        public string Data { get; set; }

        public PdfOptions Options { get; set; }

        public PdfProperties Properties { get; set; }

        public bool HasExternalScripts { get; set; }
    }
}
