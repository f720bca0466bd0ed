namespace MinoLor.Whc.Emd.Dto
{
    using System;

    /// <summary>
    /// All fields are mutable statics; a document type is matched by Guid, so the values must not
    /// change.
    /// </summary>
    public static class EmdTypeGuids
    {
        /// <summary> Документ "Результат инструментального исследования" </summary>
        public static Guid InstrumentalResearch = new Guid("89EDFF9D-1194-43BE-BC88-CC5221EA2D52");

        /// <summary> Документ "Протокол консультации" </summary>
        public static Guid ConsultationProtocol = new Guid("1323E1DD-2484-4E26-81DA-EC24F30A2D67");

        public static Guid LaboratoryResearch = new Guid("EE9AF2A3-82A8-4031-A9D2-11B962257AA1");

        /// <summary> Документ "Отчёт о проведении медико-социальной экспертизы" </summary>
        public static Guid MseExamination = new Guid("97385F2A-C430-40E3-8F46-D8E449651275");

        /// <summary> Свидетельство рождения </summary>
        public static Guid BirthCertificate = new Guid("F065B397-24B9-4A25-9636-572AE4412218");

        /// <summary> Результат патоморфологического исследования </summary>
        public static Guid PathomorphologyResearch = new Guid("F37023CB-4769-42AE-9D77-49C687AAFC1A");

        /// <summary> Медицинская справка о наличии противопоказаний к управлению транспортным средством </summary>
        public static Guid DriverCertificate = new Guid("1AE5A1C1-B8A4-4D04-B2B6-B8A5F62E1222");

        public static Guid DeathCerificate = new Guid("7F39497C-C7AE-4BC0-A0D3-CADE4071BC15");

        public static Guid Telemedcons = new Guid("7D1AE616-1852-4B5F-B46E-FCB1077766AD");

        /// <summary> Эпикриз </summary>
        public static Guid Epicrisis = new Guid("236C639C-8537-42D1-8C3F-FA056D7BAF62");

        /// <summary> Предварительное заключение </summary>
        public static Guid PreliminaryConclusion = new Guid("4A598390-4B9D-4BF9-8388-E2D3084DB28F");

        public static Guid Directions = new Guid("85D48641-BAE6-4F92-9668-5022C848707C");

        /// <summary>
        /// RPGU_MO_1 has the same Guid as PreliminaryConclusion, so a lookup by Guid cannot tell
        /// the two apart.
        /// </summary>
        public static Guid RPGU_MO_1 = new Guid("4A598390-4B9D-4BF9-8388-E2D3084DB28F");

        public static Guid RPGU_MO_2 = new Guid("353493B1-CDCC-49C2-8F24-CBE69E2224FC");

        /// <summary> Карта диспансерного учета </summary>
        public static Guid DispensaryCard = new Guid("4D6F41CE-89BB-4C25-BBA9-B26151F89A81");
        /// <summary> CTT Эпикриз </summary>
        public static Guid SttEpicrisis = new Guid("8B24EFD2-BBAD-4D6A-A0CE-3EE9BA1DC4B1");
    }
}
