namespace MinoLor.ERP.Dto.Simple
{
    /// <summary>
    /// Author of a prescription or of its cancellation; no code reads its members yet.
    /// </summary>
    public class Author
    {
    }
}
