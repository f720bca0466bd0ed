/*
 * Signed content of a document: content and organisation signature as BinaryData plus personal
 * signatures, on top of BaseEmdResponse's status and errors.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System.Collections.Generic;

    public class SignedContentResponse : BaseEmdResponse
    {
        public BinaryData DocContent { get; set; }
        public BinaryData OrgSignature { get; set; }
        public IEnumerable<PersonalSignature> PersonalSignatures { get; set; }
    }

}
