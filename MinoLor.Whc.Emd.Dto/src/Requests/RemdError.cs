/*
 * Same shape as EmdError; BaseEmdResponse uses it for its errors.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class RemdError
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public FieldError[] FieldErrors { get; set; }
    }
}
