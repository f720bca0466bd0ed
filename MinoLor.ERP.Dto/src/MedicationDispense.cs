/*
 * Describes a dispensed medication: its name, code with handbook, quantity, price and Signa.
 */
using System.ComponentModel.DataAnnotations;

namespace MinoLor.ERP.Dto
{
    public class MedicationDispense
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string Code { get; set; }

        [Required]
        public string Handbook { get; set; }

        /// <summary>
        /// Count is a non-nullable float, so Required cannot reject it, and an unset value is 0.
        /// </summary>
        [Required]
        public float Count { get; set; }

        public float Price { get; set; }

        public string Signa { get; set; }
    }
}
