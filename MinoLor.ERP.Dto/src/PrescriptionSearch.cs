/*
 * Holds optional prescription filter values. Every field is nullable so each can be left out,
 * including Skip and Take, which have no defaults here. FormTypeCode is a string, not a
 * PrescriptionForm.
 */
using System;

namespace MinoLor.ERP.Dto
{
    public class PrescriptionSearch
    {
        public Guid? Uid { get; set; }

        public Guid? PrescribedMedicationGuid { get; set; }

        public string Snils { get; set; }

        public string FormTypeCode { get; set; }

        public string Phone { get; set; }

        public bool? IsSendFailed { get; set; }

        public DateTime? DateBegin { get; set; }

        public DateTime? DateEnd { get; set; }

        public int? Skip { get; set; }

        public int? Take { get; set; }
    }
}
