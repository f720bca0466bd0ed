/*
 * Fixed document-type Guids; the DocTypeReference factories read Tap, MedRecord, EhrMedRecord,
 * Research, MseExamination, BirthCertificate and DeadCertificate from here.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using System;

    /// <summary>
    /// Only Tap and MseExamination are readonly. Every other field is a plain static that any code
    /// can reassign, and a factory called afterwards returns the reassigned value.
    /// </summary>
    public static class EmdDtdGuids
    {
        /// <summary>
        /// Readonly, so the value is fixed once the type has initialized.
        /// </summary>
        public static readonly Guid Tap = new Guid("523452F6-124E-4D63-94C4-012D71072FD3");

        public static Guid MedRecord = new Guid("988E5E6F-CAB7-40AE-B690-B7245750D388");

        public static Guid EhrMedRecord = new Guid("371BE5F5-B90A-4807-8906-05C4EFEA7AA0");

        public static Guid Research = new Guid("99696B00-AC2F-488B-B889-3FDCD2981866");

        public static readonly Guid MseExamination = new Guid("DA43ED42-EC91-4966-B9E4-4F563D4AA877");

        //Справка с формы 025-2/у-04
        public static Guid BirthCertificate = new Guid("1757AB50-2A36-4D84-8B05-0431E9DAA0C8");

        //Справка с формы 106/у
        public static Guid DeadCertificate = new Guid("FB279229-E66A-423D-9D47-27B02CA3EBB0");

        //Карта диспансерного учета ДС
        public static Guid DispCard = new Guid("943B53CD-E228-48B3-86C4-3C5FB4BEA8F0");

        //Направление на медико-социальную экспертизу (МСЭ)
        public static Guid Direction = new Guid("07AD37F9-0D0D-4D5B-9C2A-75FD043925FC");
        
        //Карта диспансерного учета ДС
        public static Guid DispensaryCard = new Guid("C3BB99C4-0AB0-434A-9C6A-DA37DDE571C8");

        //История болезни
        public static Guid MedicalHistory = new Guid("6465F15A-60EF-444C-A748-BC97E6E852F9");

    }
}
