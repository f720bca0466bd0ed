/*
 * One dispensing against a prescription, linked to it by PrescriptionUid. It carries the pharmacy,
 * the optional dispensed medication, an optional cancellation and its Semd documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MinoLor.ERP.Dto.Common;

namespace MinoLor.ERP.Dto
{
    public class Release
    {
        [Required]
        public Guid LocalUid { get; set; }

        [Required]
        public Guid PrescriptionUid { get; set; }

        [Required]
        public DateTime Date { get; set; }

        [Required]
        public ReleasePharmacy Pharmacy { get; set; }

        public MedicationDispense MedicationDispense { get; set; }

        /// <summary>
        /// When omitted, IsPartialDispense is false.
        /// </summary>
        public bool IsPartialDispense { get; set; }

        public ReleaseCancel Cancel { get; set; }

        public string Software { get; set; }

        public virtual ICollection<Semd> Semds { get; set; }
    }
}
