/*
 * Cancellation of a prescription: a required date and author, with optional reason text and code.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto.Simple
{
    public class Cancel
    {
        [Required]
        public DateTime Date { get; set; }

        [Required]
        public Author Author { get; set; }

        public string ReasonString { get; set; }

        public string ReasonCode { get; set; }
    }
}
