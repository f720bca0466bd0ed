/*
 * Registration outcome of a Semd: the federal number, the REMD state with its time, and errors.
 */
using System;
using System.Collections.Generic;
using MinoLor.ERP.Dto.Common;
using MinoLor.Whc.Common.Dto.Result;

namespace MinoLor.ERP.Dto
{
    public class RegistrationData
    {
        public string FederalRegNumber { get; set; }

        /// <summary>
        /// An unset RemdState is Sended, the enum's 0 value.
        /// </summary>
        public SemdState RemdState { get; set; }

        public DateTime RemdStateDate { get; set; }

        public IEnumerable<Error> RemdErrors { get; set; }
    }
}
