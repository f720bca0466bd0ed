/*
 * Status codes held as two-digit strings, with a check that sorts any code into one of two groups.
 */
namespace MinoLor.Whc.Emd.Dto
{
    public static class EmdStatus
    {
        public static string Created = "01";
        public static string Signed = "02";
        public static string RemovedSign = "03";
        public static string WaitingForSign = "04";
        public static string SendedWithErrors = "05";
        public static string Sended = "06";
        public static string Registered = "07";
        public static string ErrorRegistration = "08";
        public static string ResultMseReceived = "09";
        public static string ResultMseReceiveError = "10";

        /// <summary>
        /// Returns false for null, empty and the five codes Created, Signed, RemovedSign,
        /// WaitingForSign and SendedWithErrors. Any other string returns true. So "06" and "08"
        /// give true, "05" gives false, and an unlisted code such as "99" also gives true.
        /// </summary>
        public static bool IsSendedToRemd(string code)
        {
            if (string.IsNullOrEmpty(code) || code == Created || code == Signed ||
                code == RemovedSign || code == WaitingForSign || code == SendedWithErrors)
            {
                return false;
            }
            return true;
        }
    }
}
