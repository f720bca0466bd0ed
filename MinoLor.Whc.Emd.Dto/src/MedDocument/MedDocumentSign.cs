/*
 * One signature on a medical document: the signer and their type, the role, the date, the
 * signature data and whether it is signed. The constructor sets 1900-01-01, empty SignData, Id-0
 * references, IsSigned false and Flags 0.
 */
using System;
using MinoLor.Whc.Common.Dto.Reference;
using MinoLor.Whc.Emd.Dto.Base;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocumentSign : BaseModelInt
    {
        public MedDocumentSign()
        {
            DateSign = new DateTime(1900, 1, 1);
            SignData = string.Empty;
            DoctorType = new ReferenceCodeValue { Id = 0, Name = string.Empty, Code = string.Empty};
            Doctor = new ReferenceCodeValue { Id = 0, Name = string.Empty, Code = string.Empty };
            MedDocument = new ReferenceValue {Id = 0, Name = string.Empty};
            IsSigned = false;
            SignRole = new ReferenceCodeValue { Id = 0, Name = string.Empty, Code = string.Empty };
            Flags = 0;
        }

        public DateTime DateSign { get; set; }

        public string SignData { get; set; }

        public ReferenceCodeValue DoctorType { get; set; }

        public ReferenceCodeValue Doctor { get; set; }

        /// <summary>
        /// Reference to the signed document, with Id 0 until it is assigned.
        /// </summary>
        public ReferenceValue MedDocument { get; set; }

        public bool IsSigned { get; set; }

        /// <summary>
        /// Typed as a reference value, not as the SignRole enum of the same name.
        /// </summary>
        public ReferenceCodeValue SignRole { get; set; }

        public int Flags { get; set; }
    }
}
