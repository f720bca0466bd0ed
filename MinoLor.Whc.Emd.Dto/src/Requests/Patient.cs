/*
 * Patient identity for document requests: names, birth date, gender, local Guid, snils and enp
 * under camelCase JSON names, with snils normalized when set.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;
    using System.ComponentModel;
    using Newtonsoft.Json;

    public class Patient
    {
        [JsonProperty(PropertyName = "surname")]
        public string Surname { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "patrName"), DefaultValue("")]
        public string PatrName { get; set; }

        [JsonProperty(PropertyName = "birthDate")]
        public DateTime BirthDate { get; set; }

        [JsonProperty(PropertyName = "gender")]
        public SprValue Gender { get; set; }

        [JsonProperty(PropertyName = "localId")]
        public Guid LocalId { get; set; }

        /// <summary>
        /// Backing field holding snils with hyphens and spaces already removed.
        /// </summary>
        private string snils;
        [JsonProperty(PropertyName = "snils")]
        public string Snils
        {
            // Returns null instead of an empty string, so "" or a value made only of separators
            // reads back as null.
            get
            {
                if (!string.IsNullOrEmpty(snils))
                {
                    return snils;
                }

                return null;
            }

            set
            {
                // Strips every hyphen and space, so "12-34 5" is stored as "12345"; null stays
                // null through the null-conditional.
                snils = value?.Replace("-", "").Replace(" ", "");
            }
        }

        [JsonProperty(PropertyName = "enp")]
        public string Enp { get; set; }
    }
}
