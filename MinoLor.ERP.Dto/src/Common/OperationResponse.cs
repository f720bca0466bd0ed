/*
 * Reports the status of one operation by its local Guid: a free-text State, when it was set, and
 * any errors.
 */
using System;
using System.Collections.Generic;
using MinoLor.Whc.Common.Dto.Result;

namespace MinoLor.ERP.Dto.Common
{
    public class OperationResponse
    {
        public OperationResponse() { }

        public Guid LocalUid { get; set; }

        public string State { get; set; }

        public DateTime StateDate { get; set; }

        public IEnumerable<Error> RemdErrors { get; set; }
    }
}
