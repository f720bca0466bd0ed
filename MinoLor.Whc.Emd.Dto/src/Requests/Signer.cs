/*
 * JSON shape of a document signer, with camelCase names set through Newtonsoft JsonProperty. Snils
 * and Phone normalize their value in the setter, so what is stored and serialized is already the
 * cleaned form.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class Signer
    {
        private string snils;
        private string phone;

        [JsonProperty(PropertyName = "localId")]
        public string LocalId { get; set; }

        [JsonProperty(PropertyName = "role")]
        public SprValue Role { get; set; }

        [JsonProperty(PropertyName = "surname")]
        public string Surname { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "patrName")]
        [DefaultValue("")]
        public string PatrName { get; set; }

        [JsonProperty(PropertyName = "birthDate")]
        public DateTime BirthDate { get; set; }

        [JsonProperty(PropertyName = "snils")]
        public string Snils
        {
            get => snils;
            set
            {
                // Removes dashes and spaces, so "123-456-789 01" becomes "12345678901"; null stays
                // null.
                this.snils = value?.Replace("-", "").Replace(" ", "");
            }
        }

        [JsonProperty(PropertyName = "position")]
        public SprValue Position { get; set; }

        [JsonProperty(PropertyName = "speciality")]
        public SprValue Speciality { get; set; }

        [JsonProperty(PropertyName = "department")]
        public NameValue Department { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone
        {
            get => phone;
            set

            {
                // Invalid input is stored as null, and the value given is not kept.
                phone = GetFormattedPhone(value);
            }
        }

        /// <summary>
        /// Removes '+', parentheses, dashes and spaces, then accepts only 11 characters starting
        /// with 7 or 8 and puts 8 first. For example "+7 (912) 345-67-89" becomes "79123456789" and
        /// then "89123456789". Other characters such as dots are not removed and digits are not
        /// checked.
        /// </summary>
        private static string GetFormattedPhone(string phone)
        {
            // Null or empty input gives null.
            if (string.IsNullOrEmpty(phone))
            {
                return null;
            }

            var formattedPhone = phone.Replace("+", string.Empty)
                .Replace("(", string.Empty)
                .Replace(")", string.Empty)
                .Replace("-", string.Empty)
                .Replace(" ", string.Empty);

            // A 10-digit number such as "9123456789" fails this check and gives null.
            if (formattedPhone.Length == 11)
            { 
                if (formattedPhone[0] == '7' || formattedPhone[0] == '8')
                {
                    return "8" + formattedPhone.Substring(1, 10);
                }
            }

            return null;
        }
    }
}
