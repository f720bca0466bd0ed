/*
 * Response to adding a document; it adds nothing, so it carries only BaseEmdResponse's status and
 * errors.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class AddEmdResponse : BaseEmdResponse
    { }
}
