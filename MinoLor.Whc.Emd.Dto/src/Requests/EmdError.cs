/*
 * Error entry with a code, a message and per-field errors, read from the errors member of RegInfo.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class EmdError
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public FieldError[] FieldErrors { get; set; }
    }
}
