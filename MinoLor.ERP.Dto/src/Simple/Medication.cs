/*
 * Prescribed item of a Prescription: name, Signa, dose count and PrescriptionType; the Latin
 * fields, SmnnCode and IsTrn are optional.
 */
using System.ComponentModel.DataAnnotations;
using MinoLor.ERP.Dto.Common;

namespace MinoLor.ERP.Dto.Simple
{
    public class Medication
    {
        [Required]
        public string PrescriptionName { get; set; }

        [Required]
        public string Signa { get; set; }

        public string Precondition { get; set; }

        /// <summary>
        /// NumberDose is a float, so fractional counts fit; unset, it is 0.
        /// </summary>
        public float NumberDose { get; set; }

        [Required]
        public PrescriptionType Type { get; set; }

        public string SmnnCode { get; set; }

        public bool? IsTrn { get; set; }

        public string LatinPrescriptionName { get; set; }

        public string LatinDosageForm { get; set; }
    }
}
