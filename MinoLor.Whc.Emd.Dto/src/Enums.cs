namespace MinoLor.Whc.Emd.Dto
{
    /// <summary>
    /// Перечисление базовых документов по которым отправляются ЭМД
    /// </summary>
    public enum BaseDocumentsForEmd
    {
        /// <summary>Ничего не выбрано.</summary>
        None = 0,

        /// <summary>Отправить Акт осмотра больного в приемном отделении</summary>
        Tap = 1,

        /// <summary>Отправить Медицинскую карту стационарного больного (история болезни)</summary>
        MedRecord = 2,

        /// <summary>Отправить Лабораторное исследование</summary>
        LaboratoryResearch = 3,

        /// <summary>Отправить Заключение - Акт освидетельствования гражданина федеральным государственным учреждением медико-социальной экспертизы </summary>
        MseExamination = 4,

        /// <summary>Отправить Врачебное свидетельство о рождении</summary>
        BirthCertificate = 5,

        /// <summary>Отправить Взаимодействие при оказании МП (запись)</summary>
        EhrMedRecord = 6,

        /// <summary>Отправить Врачебное свидетельство о смерти</summary>
        DeadCertificate = 7,
        
        /// <summary>Результат диспансеризации определенных групп взрослого населения</summary>
        DispCard = 8
    };

    /// <summary>
    /// The roles a signer can hold. The numbers are set explicitly, so stored integers keep their
    /// meaning only while each value stays unchanged.
    /// </summary>
    public enum SignRole
    {
        /// <summary>
        /// 0 is also the default value of an unset field of this type.
        /// </summary>
        UNKNOWN = 0,

        DOCTOR = 1,
        SURGEON = 2,
        ASSISTANT = 3,
        ANESTHESIOLOGIST = 4,
        DEP_CHIEF = 5,
        HEAD_DOCTOR = 6,

        NURSE = 7,
        ACCOUCHEUR = 8,
        ORDERLY = 9,
        PARAMEDIC = 10,
        SENIOR_PARAMEDIC = 11,
        DISPATCHER = 12,
        SENIOR_DISPATCHER = 13,

        CHAIRMAN = 14,
        VICE_CHAIRMAN = 15,
        COMMISSIONER = 16,
        SECRETARY = 17,
        ATTENDING_PHYSICIAN = 18
    }
}
