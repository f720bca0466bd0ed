/*
 * Document metadata for the generated PDF; the text fields start empty rather than null, and
 * CreationDate takes the local time at construction.
 */
using System;

namespace MinoLor.Pdf.Dto.Models
{
    public class PdfProperties
    {
        public PdfProperties()
        {
            this.Title = string.Empty;
            this.Author = string.Empty;
            this.Subject = string.Empty;
            this.Keywords = string.Empty;
            this.CreationDate = DateTime.Now;
        }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Subject { get; set; }

        public string Keywords { get; set; }

        public DateTime CreationDate { get; set; }
    }
}
