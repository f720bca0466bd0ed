/*
 * Release filter whose fields are optional apart from Skip and Take.
 */
using System;

namespace MinoLor.ERP.Dto
{
    public class ReleaseSearch
    {
        public Guid? ReleaseUid { get; set; }

        public Guid? PrescriptionUid { get; set; }

        public DateTime? DateBegin { get; set; }

        public DateTime? DateEnd { get; set; }

        public bool? IsSendFailed { get; set; }

        public int Skip { get; set; }

        /// <summary>
        /// Unlike PrescriptionSearch, unset Skip and Take are 0 and 10, not null.
        /// </summary>
        public int Take { get; set; } = 10;
    }
}
