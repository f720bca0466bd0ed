/*
 * One page of documents: first and last flags, page number, element count, page size and
 * MedDocumentReq items, with no explicit JSON names.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    public class RemdResponse : BaseEmdResponse
    {
        public bool First { get; set; }
        public bool Last { get; set; }
        public int Number { get; set; }
        public int NumberOfElements { get; set; }
        public int Size { get; set; }
        public MedDocumentReq[] Content { get; set; }
    }
}
