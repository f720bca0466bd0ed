/*
 * A ReferenceCodeValue with a blank Code and Name and a nested DocTypeDef reference built with Id
 * 0 and empty strings, so DocTypeDef.Code can be read without a null check.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using Common.Dto.Reference;

    public class MedDocumentType : ReferenceCodeValue
    {
        public MedDocumentType()
        {
            Code = string.Empty;
            Name = string.Empty;

            DocTypeDef = new ReferenceCodeValue
            {
                Id = 0,
                Code = string.Empty,
                Name = string.Empty
            };
        }

        public ReferenceCodeValue DocTypeDef { get; set; }
    }
}
