/*
 * Holds three string values named after the JWS header parameters alg, x5c and x5t.
 */
namespace MinoLor.ERP.Dto
{
    public class JwsHeader
    {
        public string Alg { get; set; }

        public string X5c { get; set; }

        public string X5t { get; set; }
    }
}
