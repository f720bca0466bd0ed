namespace MinoLor.ERP.Dto
{
    /// <summary>
    /// Pharmacist who made a release; no code reads its members yet.
    /// </summary>
    public class ReleasePharmacist
    {
    }
}
