/*
 * Full prescription record: identity, series and number, validity dates, form type, patient,
 * organization, doctor and medication, plus optional representative, commission, SEMD and
 * cancellation details. Required marks the fields that validation checks. On value types such as
 * Uid, the dates and IsPaper it cannot fail, because they always hold a value; an unset Uid is
 * Guid.Empty. State defaults to None when it is not given.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using MinoLor.ERP.Dto.Common;
using MinoLor.ERP.Dto.Simple;

namespace MinoLor.ERP.Dto
{
    public class Prescription
    {
        [Required]
        public Guid Uid { get; set; }

        public Guid? PrescribedMedicationGuid { get; set; }

        public string Series { get; set; }

        public string Number { get; set; }

        [Required]
        public DateTime DateCreate { get; set; }

        [Required]
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// DefaultValue does not assign the property, so IsChronic stays null until it is set.
        /// </summary>
        [DefaultValue(false)]
        public bool? IsChronic { get; set; }

        [Required]
        public PrescriptionForm FormType { get; set; }

        [Required]
        public bool IsPaper { get; set; }

        [Required]
        public Patient Patient { get; set; }

        [Required]
        public Organization Organization { get; set; }

        [Required]
        public Author Doctor { get; set; }

        [Required]
        public Medication Medication { get; set; }

        [Required]
        public string OkatoCode { get; set; }

        public string DispencePeriod { get; set; }

        public Guid SchemeUid { get; set; }

        public string RepresentativeSnils { get; set; }

        public string RepresentativeMPhone { get; set; }

        public string MkbCode { get; set; }

        public string Tag { get; set; }

        public DateTime? CommissionDate { get; set; }

        public string CommissionNumber { get; set; }

        [Required]
        public string SoftwareName { get; set; }

        public PrescriptionState State { get; set; }

        public Semd SemdData { get; set; }

        public Cancel Cancel { get; set; }
    }
}
