/*
 * One signer's signature: the Signer, the signature as BinaryData and a description. Lists of
 * these appear in MedDocumentReq, SignedContentResponse and SemdSignInfo.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using Newtonsoft.Json;

    public class PersonalSignature
    {
        [JsonProperty(PropertyName = "signer")]
        public Signer Signer { get; set; }

        [JsonProperty(PropertyName = "signature")]
        public BinaryData Signature { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
