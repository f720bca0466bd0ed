/*
 * Required code and name of an item, plus the code of its handbook.
 */
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto.Simple
{
    public class Nomenclature
    {
        [Required]
        public string Code { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string HandbookCode { get; set; }
    }
}
