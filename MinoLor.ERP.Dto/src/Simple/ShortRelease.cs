/*
 * Compact release summary: id, name, count, Signa, date, organization name and cancel reason text,
 * none of them marked Required.
 */
using System;

namespace MinoLor.ERP.Dto.Simple
{
    public class ShortRelease
    {
        public Guid Uid { get; set; }

        public string ReleaseName { get; set; }

        public float Count { get; set; }

        public string Signa { get; set; }

        public DateTime Date { get; set; }

        public string OrganizationName { get; set; }

        public string CancelReasonText { get; set; }
    }
}
