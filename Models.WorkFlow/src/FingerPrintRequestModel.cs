/*
 * Maps dbo.WF_FingerPrintRequest, the same table as ApiFingerPrintRequestModel, and applies the
 * same data-annotation rules to the fields the two share. It has no navigation objects and no
 * out-of-office time, and its signatures are FingerPrintRequestSignatureModel entries. Apart from
 * the constructor, its only logic is one computed time string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    /// <summary>
    /// nameof ties the key to the property, so renaming FingerPrintRequestId also updates the
    /// attribute.
    /// </summary>
    [Table("WF_FingerPrintRequest", Schema = "dbo")]
    [PrimaryKey(nameof(FingerPrintRequestId))]
    public class FingerPrintRequestModel : IAuditModel
    {
        public long? FingerPrintRequestId { get; set; }

        /// <summary>
        /// An unset EmployeeId is 0 and fails the 1 to Int32.MaxValue range with
        /// EmployeeCodeRequired, because Required cannot fail for an int. TrackCode behaves the
        /// same way with its own message.
        /// </summary>
        [Display(Name = "EmployeeCodeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Range(1, Int32.MaxValue, ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public int EmployeeId { get; set; }
        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }
        [Display(Name = "AddDateLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime RecordAddDate { get; set; }

        public byte DepartmentApproval { get; set; }
        public byte? RequesStatus { get; set; }
        public long? CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }
        [Display(Name = "TrackCodeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "TrackCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Range(1, Int32.MaxValue, ErrorMessageResourceName = "TrackCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        [Display(Name = "FingerPrintDateLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        [Required(ErrorMessageResourceName = "FingerPrintDateHijriRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public DateTime RequestDate { get; set; }
        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public bool? Closed { get; set; }

        /// <summary>
        /// Required rejects missing or blank text. The HijriDate check reports its error through
        /// the shared ValidationMessageRes resource rather than FingerPrintRequestRes.
        /// </summary>
        [Display(Name = "FingerPrintDateHijriLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "FingerPrintDateHijriRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string RequestDateHijri { get; set; }
        /// <summary>
        /// The bounds are inclusive TimeSpan values: 00:14 fails, 00:15 and 23:59 pass, and an
        /// unset 00:00 fails with RequestTimeRequiredValidate.
        /// </summary>
        [Range(typeof(TimeSpan), "00:15", "23:59", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes), ErrorMessageResourceName = "RequestTimeRequiredValidate")]
        [Display(Name = "RequestTimeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "RequestTimeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public TimeSpan RequestTime { get; set; }
        /// <summary>
        /// hh prints the hours component from 0 to 23 and the escaped colon is a literal, so 23:59
        /// yields "23:59" and any days are not shown.
        /// </summary>
        public string RequestTimeFormatted { get { return string.Format("{0:hh\\:mm}", RequestTime); } }

        [Display(Name = "DirectionLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public byte Direction { get; set; }

        [Display(Name = "DepartmentApprovalLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string DepartmentApprovalName { get; set; }
        public int SignatureApprove { get; set; }

        /// <summary>
        /// Validation sets no practical length cap on notes.
        /// </summary>
        [Display(Name = "NotesLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [MaxLength(Int32.MaxValue)]
        public string Notes { get; set; }

        [Display(Name = "FingerPrintTypeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public int? FingerPrintTypeCode { get; set; }
        public string UserPendingName { get; set; }
        public long FingerPrintRequestSignatureId { get; set; }
        [Display(Name = "AddByNameLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string Comment { get; set; }
        public string FileName { get; set; }

        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }

        [Display(Name = "FingerPrintTypeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string FingerPrintTypeName { get; set; }
        public bool IsFromMobile { get; set; }
        /// <summary>
        /// The element type differs from the Api model's signature list, so a list from one cannot
        /// be assigned to the other without converting each entry.
        /// </summary>
        public List<FingerPrintRequestSignatureModel> FingerPrintRequestSignatures { get; set; }
        public int? FingerAreaCheckPointLogCode { get; set; }
        /// <summary>
        /// Each new instance gets an empty list, so Add and foreach work immediately. Code that
        /// sets the property can still replace or clear it.
        /// </summary>
        public FingerPrintRequestModel()
        {
            FingerPrintRequestSignatures = new List<FingerPrintRequestSignatureModel>();
        }
    }
}
