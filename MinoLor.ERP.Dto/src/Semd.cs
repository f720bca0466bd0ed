/*
 * One versioned electronic document, used by Prescription.SemdData and Release.Semds. It holds the
 * department, creation time, content in Data, the organization signature, personal signatures and
 * optional RegistrationData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MinoLor.ERP.Dto.Simple;

namespace MinoLor.ERP.Dto
{
    public class Semd
    {
        [Required]
        public Guid LocalUid { get; set; }

        /// <summary>
        /// Version is a non-nullable int, so an unset one is 0 and still passes Required.
        /// </summary>
        [Required]
        public int Version { get; set; }

        [Required]
        public string Number { get; set; }

        [Required]
        public string DepartmentCode { get; set; }

        [Required]
        public string DepartmentName { get; set; }

        [Required]
        public DateTime CreateDateTime { get; set; }

        [Required]
        public string Data { get; set; }

        [Required]
        public string OrgSignature { get; set; }

        public RegistrationData RegistrationData { get; set; }

        [Required]
        public IEnumerable<PersonalSignature> PersonalSignatures { get; set; }
    }
}
