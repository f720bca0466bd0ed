/*
 * Reduced view of a prescription: identity, series, number, form, short medication, dates and
 * state, without patient, doctor or organization. Unlike in Prescription, Uid has no Required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MinoLor.ERP.Dto.Common;
using MinoLor.ERP.Dto.Simple;

namespace MinoLor.ERP.Dto
{
    public class ShortPrescription
    {
        public Guid Uid { get; set; }

        public string Series { get; set; }

        public string Number { get; set; }

        [Required]
        public PrescriptionForm FormType { get; set; }

        public ShortMedication Medication { get; set; }

        public DateTime DateCreate { get; set; }

        public DateTime DateEnd { get; set; }

        public PrescriptionState State { get; set; }
    }
}
