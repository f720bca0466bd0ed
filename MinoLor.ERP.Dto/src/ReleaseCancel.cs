/*
 * Cancellation reason for a release; the integer federal code is optional.
 */
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto
{
    public class ReleaseCancel
    {
        [Required]
        public string Reason { get; set; }

        public int? ReasonFederalCode { get; set; }
    }
}
