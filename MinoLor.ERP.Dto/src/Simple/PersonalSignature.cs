/*
 * Links one Signer to a signature string; Semd holds a list of these.
 */
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto.Simple
{
    public class PersonalSignature
    {
        [Required]
        public Signer Signer { get; set; }

        [Required]
        public string Signature { get; set; }
    }
}
