/*
 * Gathers what a signing step needs: the document reference from DocTypeReference, plus patient,
 * content, caption, author, signing user, SignLpu, number and the user's signature. The
 * constructor blanks every string, zeroes the ids and creates a UserSignature, so no reference
 * member starts null.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using System;

    public class DocumentSignInfo : DocTypeReference
    {
        /// <summary>
        /// CreateDate gets a fixed early placeholder rather than DateTime.MinValue. EmdTypeGuid,
        /// TapId and EmdDtdGuid are not set here and keep Guid.Empty or 0.
        /// </summary>
        public DocumentSignInfo()
        {
            DocumentId = 0;
            PatientId = 0;
            Content = string.Empty;
            Caption = string.Empty;
            Author = string.Empty;
            AuthorId = 0;
            User = string.Empty;
            UserId = 0;
            SignLpu = string.Empty;
            PatientMedicalHistoryId = 0;
            CreateDate = new DateTime(1900, 1, 1);
            Number = string.Empty;
            IsNewVersion = false;
            UserSignature = new UserSignature();
            IsSaveContent = false;
        }

        public Guid EmdTypeGuid { get; set; }
        public int PatientId { get; set; }
        public string Content { get; set; }
        public string Caption { get; set; }
        public string Author { get; set; }
        public int AuthorId { get; set; }
        public string User { get; set; }
        public int UserId { get; set; }
        public string SignLpu { get; set; }
        public int PatientMedicalHistoryId { get; set; }
        public DateTime CreateDate { get; set; }
        public string Number { get; set; }
        public bool IsNewVersion { get; set; }
        public UserSignature UserSignature { get; set; }
        public int TapId { get; set; }
        public bool IsSaveContent { get; set; }
    }
}
