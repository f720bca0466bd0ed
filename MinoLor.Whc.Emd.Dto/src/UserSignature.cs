/*
 * One user's signature data: a DocPrvdId, a SignRole and a data string. They start at 0,
 * SignRole.UNKNOWN and an empty string, so Data is not null at first.
 */
namespace MinoLor.Whc.Emd.Dto
{
    public class UserSignature
    {
        public UserSignature()
        {
            DocPrvdId = 0;
            Role = SignRole.UNKNOWN;
            Data = string.Empty;
        }

        public int DocPrvdId { get; set; }
        public SignRole Role { get; set; }

        public string Data { get; set; }
    }
}
