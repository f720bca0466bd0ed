/*
 * A person who signs a Semd. Only RoleCode, Snils, PositionCode and DepartmentCode are required,
 * so the names and LocalId may be absent. BirthDate is a non-nullable DateTime, so an unset one is
 * DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto.Simple
{
    public class Signer
    {
        public string LocalId { get; set; }

        [Required]
        public string RoleCode { get; set; }

        public string Surname { get; set; }

        public string Name { get; set; }

        public string Patronymic { get; set; }

        public DateTime BirthDate { get; set; }

        [Required]
        public string Snils { get; set; }

        [Required]
        public string PositionCode { get; set; }

        public string SpecialityCode { get; set; }

        [Required]
        public string DepartmentCode { get; set; }
    }
}
