/*
 * Pharmacy that made a release: optional identifiers and name, and a required pharmacist.
 */
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto
{
    public class ReleasePharmacy
    {
        public string Ogrn { get; set; }

        public string Oid { get; set; }

        public string Name { get; set; }

        public string INN { get; set; }

        [Required]
        public ReleasePharmacist Pharmacist { get; set; }
    }
}
