/*
 * Kind codes kept as strings, the same type as Kind.Code, rather than as numbers.
 */
namespace MinoLor.Whc.Emd.Dto
{
    public static class EmdKinds
    {
        public static string InstrResearch = "5";
        public static string Consultation = "6";
        public static string LabResearch = "7";
        public static string DeadCertificate = "13";
        public static string ResultMse = "35";

    }

}
