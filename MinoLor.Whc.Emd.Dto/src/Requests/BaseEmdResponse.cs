/*
 * Shared response shape: a status string plus errors, either as a RemdError array or as a single
 * RemdError.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class BaseEmdResponse
    { 
        public string Status { get; set; }
        public RemdError[] Errors { get; set; }
        public RemdError Error { get; set; }
    }
}
