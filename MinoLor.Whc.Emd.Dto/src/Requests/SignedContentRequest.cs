/*
 * Builds the URI that fetches a document's signed content by its LocalUid.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;

    public class SignedContentRequest : SearchRequest
    {
        public Guid LocalUid { get; set; }

        public SignedContentRequest(Guid localUid)
        {
            LocalUid = localUid;
        }

        /// <summary>
        /// Throws when LocalUid is Guid.Empty. Otherwise it resolves the lowercase LocalUid
        /// followed by /signed-content against remdAddress. The base path is kept only when the
        /// address ends with a slash; without one, its last segment is replaced.
        /// </summary>
        public override Uri BuildParameterUriString(string remdAddress)
        {
            if (LocalUid == Guid.Empty)
            {
                throw new Exception("При построении запроса на поиск данных документа обнаружен пустой localUid.");
            }
            
            var uri = new Uri(remdAddress);
            var reqUri = LocalUid.ToString().ToLower() + "/signed-content";
            return new Uri(uri, reqUri);
        }
    }
}
