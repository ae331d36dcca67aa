/*
 * Holds two shapes of penalty data. PenaltyRequestGridModel is a penalty request row with
 * validation rules on its input fields and names for status, approvals and the pending user.
 * EmployeePenaltyHistoryModel is a flat record of past penalties for an employee, with every field
 * nullable. Validation messages come from PenaltyRequestRes, except the Hijri date format message,
 * which comes from ValidationMessageRes.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class PenaltyRequestGridModel
    {
        public int? PenaltyRequestCode { get; set; }

        /// <summary>
        /// Required never fails on a plain int, so the Range from 1 rejects the default 0 with
        /// EmployeeCodeRequired.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeCodeLabel")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable DateTime; an unset PenaltyDate holds
        /// DateTime.MinValue and still validates.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyDateLabel")]
        public DateTime PenaltyDate { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only text and HijriDateAttribute checks the
        /// format; no Display label is set on this property.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateHijriRequired")]
        [HijriDateAttribute(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PenaltyDateHijri { get; set; }

        /// <summary>
        /// Accepts 1 through 255 even though a short can hold more; 0 or 256 fails with
        /// PenaltyTypeRequired.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyTypeLabel")]
        public short PenaltyCode { get; set; }

        /// <summary>
        /// Required rejects an empty or whitespace-only comment, so at least one visible character
        /// is needed.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CommentLabel")]
        public string Comment { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "InvestigationRequiredLabel")]
        public bool InvestigationRequired { get; set; }
        public string RequestStatusName { get; set; }
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        /// <summary>
        /// Uses the same EmployeeCodeLabel display name as EmployeeCode, so both show the same
        /// caption.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeCodeLabel")]
        public string EmployeeName { get; set; }
        public string PenaltyName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string PendingUserName { get; set; }
        public string HRApprovalUserName { get; set; }
        public int PenaltyRequestSignatureCode { get; set; }
        public bool TrackCanceledExist { get; set; }
    }
    /// <summary>
    /// Every field is nullable, so any column can be absent in a row; Amount is a double, unlike
    /// the decimal discounts kept on signatures.
    /// </summary>
    public class EmployeePenaltyHistoryModel
    {
        public int? EmployeeCode { get; set; }
        public short? PenaltyCode { get; set; }
        public double? Amount { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? Date { get; set; }
        public byte? Period { get; set; }
        public short? PYear { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
