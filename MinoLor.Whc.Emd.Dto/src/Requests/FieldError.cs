/*
 * One field name with its error message, nested in EmdError and RemdError.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class FieldError
    {
        public string Field { get; set; }
        public string Message { get; set; }
    }
}
