namespace MinoLor.ERP.Dto.Simple
{
    /// <summary>
    /// Organisation that issued a prescription; no code reads its members yet.
    /// </summary>
    public class Organization
    {
    }
}
