/*
 * Pairs a data string with its checksum; both are required.
 */
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto.Simple
{
    public class Content
    {
        [Required]
        public string Data { get; set; }

        [Required]
        public string Checksum { get; set; }
    }
}
