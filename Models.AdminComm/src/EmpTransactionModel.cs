/*
 * Maps the master row of dbo.AC_EmpTransaction and carries an employee transaction's inputs
 * together with its files, history entries and display names. Validated inputs use DataAnnotations
 * whose labels and messages come from EmpTransactionRes. The unannotated name, color and flag
 * properties hold display and state data. The constructor seeds the file list, history list and
 * priority object, so a new instance starts with empty values rather than nulls. The file and
 * history models point back to this table through EmpTransactionCode.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_EmpTransaction", Schema = "dbo")]
    [PrimaryKey(nameof(EmpTransactionCode))]
    public class EmpTransactionModel : IAuditModel
    {
        /// <summary>
        /// Starting with empty lists lets callers add files or histories without null checks, but
        /// any setter can still replace one of the three with null.
        /// </summary>
        public EmpTransactionModel()
        {
            TransactionFiles = new List<EmpTransactionFileModel>();
            TransactionHistories = new List<EmpTransactionHistoryModel>();
            PriorityDegree = new PriorityDegreeModel();
        }

        /// <summary>
        /// Nullable here, while the file and history models hold the same code as a non-nullable
        /// int.
        /// </summary>
        public int? EmpTransactionCode { get; set; }
        /// <summary>
        /// Required never fails on a non-nullable int, so the Range check is what rejects the
        /// default 0, reusing the EmployeeRequired message; every value from 1 up passes.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "EmployeeLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "EmployeeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "EmployeeRequired")]
        public int EmployeeCode { get; set; }
        /// <summary>
        /// For a byte, Range(1, 255) rejects only 0, because 255 is already the byte maximum; a 0
        /// reports LocationCodeRequired.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "LocationCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "LocationCodeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "LocationCodeRequired")]
        public byte LocationCode { get; set; }
        /// <summary>
        /// Because the format also applies in edit mode, inputs show the date only and drop any
        /// time part.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "TransactionDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "TransactionDateRequired")]
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// Stored as text beside TransactionDate and checked by HijriDate, which takes its message
        /// from the shared ValidationMessageRes rather than from EmpTransactionRes.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "TransactionDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "TransactionDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string TransactionDateHijri { get; set; }
        /// <summary>
        /// As with EmployeeCode, the Range check turns an unselected 0 into the
        /// TransactionTypeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "TransactionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "TransactionTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "TransactionTypeRequired")]
        public int TransactionTypeCode { get; set; }
        /// <summary>
        /// Required rejects null or empty text, and MaxLength caps the subject at 150 characters.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "SubjectLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "SubjectRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "SubjectExceededMaxLength")]
        public string Subject { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "BodyLabel")]
        public string Body { get; set; }
        /// <summary>
        /// Range rejects 0 with PriorityDegreeRequired. The PriorityDegree object and the priority
        /// name and color strings are separate properties that nothing here ties to this code.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "PriorityDegreeLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "PriorityDegreeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "PriorityDegreeRequired")]
        public int PriorityDegreeCode { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "TransactionStatusLabel")]
        public int EmpTransactionStatusCode { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "ModifiedByLabel")]
        public int? ModifiedBy { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "ModificationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// Same pattern as the other codes: a 0 fails the Range check with RoutingTypeRequired.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "RoutingTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "RoutingTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "RoutingTypeRequired")]
        public int RoutingType { get; set; }
        /// <summary>
        /// TrackCode and UserTypeCode are nullable and carry no Required or Range, so either may be
        /// left empty.
        /// </summary>
        public int? TrackCode { get; set; }
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "UserTypeLabel")]
        public int? UserTypeCode { get; set; }
        public List<EmpTransactionFileModel> TransactionFiles { get; set; }
        public List<EmpTransactionHistoryModel> TransactionHistories { get; set; }
        public string PriorityDegreeName { get; set; }
        public string PriorityDegreeColor { get; set; }
        public string EmpTransactionStatusName { get; set; }
        public string StatusColor { get; set; }
        /// <summary>
        /// Unlike the history comment, this comment is optional: null or empty passes, and only
        /// lengths over 500 fail.
        /// </summary>
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "CommentLabel")]
        [MaxLength(500, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        public string CreatedByName { get; set; }
        public string ModifiedByName { get; set; }
        public string EmployeeName { get; set; }
        public string TransactionTypeName { get; set; }
        public string TrackName { get; set; }
        public string UserTypeName { get; set; }
        public bool CanReferral { get; set; }
        public bool? IsTransferredToAdmins { get; set; }
        public bool? IsReceived { get; set; }
        public bool? IsLastStepInTrack { get; set; }
        public string NotificationUrl { get; set; }
        public PriorityDegreeModel PriorityDegree { get; set; }
    }
}
