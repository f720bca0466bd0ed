/*
 * Builds the address used to fetch a document's HTML print form by its local UID.
 */
using System;

namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class XslContentRequest : SearchRequest
    {
        public Guid LocalUid { get; set; }

        public XslContentRequest(Guid localUid)
        {
            LocalUid = localUid;
        }

        public override Uri BuildParameterUriString(string remdAddress)
        {
            // An empty UID fails here, before any address is built.
            if (LocalUid == Guid.Empty)
            {
                throw new Exception("При построении запроса на получение печатной формы документа обнаружен пустой localUid.");
            }

            var remdUri = new Uri(remdAddress);

            var paramsString = $"{LocalUid.ToString().ToLower()}/xsl-content?docType=html";

            return new Uri(remdUri, paramsString);
        }
    }
}
