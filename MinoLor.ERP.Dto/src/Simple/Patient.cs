/*
 * Patient identity for a prescription. The local id, surname, name, birthday and Snils are
 * required; Patronymic and MPhone are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto.Simple
{
    public class Patient
    {
        [Required]
        public string LocalId { get; set; }

        [Required]
        public string Surname { get; set; }

        [Required]
        public string Name { get; set; }

        public string Patronymic { get; set; }

        [Required]
        public DateTime Birthday { get; set; }

        [Required]
        public string Snils { get; set; }

        public string MPhone { get; set; }
    }
}
