/*
 * An Esklp entry is a BaseDictionary with a string Code plus drug descriptors, all held as
 * strings.
 */
namespace MinoLor.ERP.Dto.Nsi
{
    public class Esklp : BaseDictionary<string>
    {
        public string SmnnCode { get; set; }

        public string TradeName { get; set; }

        public string StandardInn { get; set; }

        public string StandardForm { get; set; }

        public string StandardDoze { get; set; }

        public string ProducerName { get; set; }

        public string Country { get; set; }

        public string UnitName { get; set; }

        public string NormalizedDosage { get; set; }

        /// <summary>
        /// UnitsCount, EssentialMedicines and NarcoticPsychotropic are strings, not numbers or
        /// flags, so their values pass through unparsed.
        /// </summary>
        public string UnitsCount { get; set; }

        public string EssentialMedicines { get; set; }

        public string NarcoticPsychotropic { get; set; }
    }
}
