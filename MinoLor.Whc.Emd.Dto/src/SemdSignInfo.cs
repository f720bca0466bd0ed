/*
 * Holds a signed document's local uid, version and number strings, creation date, content and
 * personal signatures. The constructor sets only CreateDate, to a fixed early placeholder; every
 * other member starts null or Guid.Empty.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using System;
    using System.Collections.Generic;
    using Requests;

    public class SemdSignInfo
    {
        public SemdSignInfo()
        {
            CreateDate = new DateTime(1900, 1, 1);
        }

        public Guid localUid { get; set; }
        public string Version { get; set; }
        public string Number { get; set; }
        public DateTime CreateDate { get; set; }
        public string Content { get; set; }
        public IEnumerable<PersonalSignature> PersonalSignatures { get; set; }
    }
}
