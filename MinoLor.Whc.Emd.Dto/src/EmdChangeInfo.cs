/*
 * Adds a user BaseNameModel to DocTypeReference; the constructor creates it, so UserInfo starts
 * non-null.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using Common.Dto.Base;

    public class EmdChangeInfo : DocTypeReference
    {
        public EmdChangeInfo()
        {
            UserInfo = new BaseNameModel();
        }
        public BaseNameModel UserInfo { get; set; }
    }
}
