using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.AdminComm.Resources;
using Models.Base;

namespace Models.AdminComm
{
    /// <summary>
    /// Note row in dbo.AC_TransactionNotes, a child of AC_Transaction joined by TransactionCode.
    /// TransactionCode must be set to an existing transaction before saving.
    /// </summary>
    [Table("AC_TransactionNotes", Schema = "dbo")]
    [PrimaryKey("TransactionNoteCode")]
    [MasterTable("AC_Transaction", "dbo")]
    [MasterTableForeignKey("TransactionCode")]
    public class TransactionNotesModel : IAuditModel
    {
        #region Properties

        /// <summary>
        /// Get or set TransactionNoteCode.
        /// </summary>
        public int? TransactionNoteCode { get; set; }

        /// <summary>
        /// Get or set TransactionCode.
        /// </summary>
        public int TransactionCode { get; set; }

        /// <summary>
        /// Get or set Note.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "NoteLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "NoteRequired")]
        public string Note { get; set; }

        /// <summary>
        /// Get or set CreatedBy.
        /// </summary>
        public int CreatedBy { get; set; }

        /// <summary>
        /// Get or set CreationDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "CreationDateRequired")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Get or set CreationDateHijri.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CreationDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "CreationDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
            public string CreationDateHijri { get; set; }

        /// <summary>
        /// Get or set SourcePage.
        /// </summary>
        public int SourcePage { get; set; }


        #endregion Properties

        /// <summary>
        /// Constructor.
        /// </summary>
        public TransactionNotesModel()
        {
        }
    }
}
