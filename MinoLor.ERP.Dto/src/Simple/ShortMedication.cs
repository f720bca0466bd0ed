/*
 * Subset of Medication used by ShortPrescription, with no Required attribute on any field.
 */
namespace MinoLor.ERP.Dto.Simple
{
    public class ShortMedication
    {
        public string PrescriptionName { get; set; }

        public string Signa { get; set; }

        public string Precondition { get; set; }

        public float NumberDose { get; set; }
    }
}
