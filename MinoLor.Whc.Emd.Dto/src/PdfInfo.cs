/*
 * File name and content strings with no defaults, so both start null.
 */
namespace MinoLor.Whc.Emd.Dto
{
    public class PdfInfo
    {
        public string FileName { get; set; }

        public string Content { get; set; }
    }
}
