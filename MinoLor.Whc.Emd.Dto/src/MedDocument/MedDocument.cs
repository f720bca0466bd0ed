/*
 * Holds one electronic medical document record: registration number and version, patient and
 * organization references, hash, JSON content, status history and signatures. The constructor
 * gives most properties non-null placeholders: 1900-01-01 dates, empty strings, reference values
 * with Id 0, version 1, IsActual true and Flags 0. MedDocumentKind, DocumentNum, Statuses, Signs,
 * CanBeSended and TapId are not set there and keep their type defaults, so DocumentNum and both
 * collections start as null.
 */
using System;
using System.Collections.Generic;
using MinoLor.Whc.Common.Dto.Reference;
using MinoLor.Whc.Emd.Dto.Base;
using MinoLor.Whc.Emd.Dto.Requests;

namespace MinoLor.Whc.Emd.Dto.MedDocument
{
    public class MedDocument : BaseModelInt
    {
        public MedDocument()
        {
            // Each new instance gets its own random Guid unless a caller assigns another.
            Guid = System.Guid.NewGuid();
            Author = string.Empty;
            // 1900-01-01 marks an unset date, so a check against default(DateTime) or
            // DateTime.MinValue will not treat these as empty.
            DateCreate = new DateTime(1900, 1, 1);
            DateRegister = new DateTime(1900, 1, 1);
            MedDocumentType = new MedDocumentType();
            RegNum = string.Empty;
            // Numbering starts at 1, while MedDocumentStatus.DocumentVersion starts at 0 unless
            // set.
            VersionNum = 1;
            IsActual = true;
            DocType = new ReferenceValue { Id = 0, Name = string.Empty };
            MKAB = new ReferenceCodeValue { Id = 0, Code = string.Empty, Name = string.Empty };
            MKSB = new ReferenceCodeValue { Id = 0, Code = string.Empty, Name = string.Empty };
            Lpu = new ReferenceCodeValue { Id = 0, Code = string.Empty, Name = string.Empty };
            MainLpu = new ReferenceCodeValue { Id = 0, Code = string.Empty, Name = string.Empty };
            DocumentHash = string.Empty;
            MainMedDocument = new ReferenceValue { Id = 0, Name = string.Empty };
            CurrentStatus = new ReferenceCodeValue { Id = 0, Code = string.Empty, Name = string.Empty };
            Content = string.Empty;
            IsSended = false;
            Comment = string.Empty;
            Flags = 0;
        }

        public Guid Guid { get; set; }

        public string Author { get; set; }

        public DateTime DateCreate { get; set; }

        /// <summary>
        /// Дата регистрации в ЕМД
        /// </summary>
        public DateTime DateRegister { get; set; }

        /// <summary>
        /// Реплизированный тип документа ЭМД
        /// </summary>
        public MedDocumentType MedDocumentType { get; set; }

        /// <summary>
        /// The constructor does not assign this, so it keeps the default of Kind.
        /// </summary>
        public Kind MedDocumentKind { get; set; }

        /// <summary>
        /// Регистрационный номер документа ЭМД
        /// </summary>
        public string RegNum { get; set; }

        /// <summary>
        /// Версия документа ЭМД
        /// </summary>
        public int VersionNum { get; set; }

        public bool IsActual { get; set; }
        
        /// <summary>
        /// Внутренний номер документа внутри айдиса
        /// </summary>
        public string DocumentNum { get; set; }
        
        public ReferenceValue DocType { get; set; }

        public ReferenceCodeValue MKAB { get; set; }

        public ReferenceCodeValue MKSB { get; set; }

        public ReferenceCodeValue Lpu { get; set; }

        public ReferenceCodeValue MainLpu { get; set; }

        public string DocumentHash { get; set; }
        public ReferenceValue MainMedDocument { get; set; }

        public ReferenceCodeValue CurrentStatus { get; set; }

        /// <summary>
        /// Null on a new instance, so callers must assign a list before adding statuses.
        /// </summary>
        public List<MedDocumentStatus> Statuses { get; set; }

        /// <summary>
        /// Null on a new instance; typed as IEnumerable, so items cannot be added through it.
        /// </summary>
        public IEnumerable<MedDocumentSign> Signs { get; set; }

        /// <summary>
        /// Данные JSON
        /// </summary>
        public string Content { get; set; }

        public bool IsSended { get; set; }

        /// <summary>
        /// Starts false; it is set apart from IsSended and is not derived from it.
        /// </summary>
        public bool CanBeSended { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Значение флагов для документа МД ЭМД
        /// </summary>
        /// <remarks>
        /// 0x1: (1 32768) Документ МД ЭМД 
        /// </remarks>
        public int Flags { get; set; }

        /// <summary>
        /// Starts at 0 when no value is assigned.
        /// </summary>
        public int TapId { get; set; }
    }
}
