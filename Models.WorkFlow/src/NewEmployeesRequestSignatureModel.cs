/*
 * Describes one signature on a new-employees request and a flat row for listing signatures.
 * NewEmployeesRequestSignatureModel maps to dbo.WF_NewEmployeesRequestSignature and names
 * WF_NewEmployeesRequest as its master table, linked through NewEmployeesRequestCode.
 * SetFactorBeforeSaveSig stamps the signing moment, user and turn before a save.
 * NewEmployeesRequestSignatureGridModel joins signature fields with request fields and repeats the
 * request model's validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Resources;
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
namespace Models.WorkFlow
{
    /// <summary>
    /// MasterTable and MasterTableForeignKey name the parent table and the column that links each
    /// signature to its request.
    /// </summary>
    [Table("WF_NewEmployeesRequestSignature", Schema = "dbo")]
    [PrimaryKey("NewEmployeesRequestSignatureCode")]
    [MasterTable("WF_NewEmployeesRequest", "dbo")]
    [MasterTableForeignKey("NewEmployeesRequestCode")]
    public class NewEmployeesRequestSignatureModel : IAuditModel
    {
        /// <summary>
        /// Fills the signing stamp from one clientDateTime so date and time agree: SignatureDate
        /// keeps the full value and SignatureTime gets its 24-hour clock part, where the colon in a
        /// custom format is the culture's time separator. Example: 14:05:09 gives "14:05:09" under
        /// a colon culture. The Hijri text is stored as given, unchecked against the date. Turn
        /// becomes 1 and UserCode the current user; Approved, StepNumber and SignatureComment are
        /// left untouched, so callers set them separately.
        /// </summary>
        public void SetFactorBeforeSaveSig(DateTime clientDateTime, string dateHijri, int currentUserCode, int requestType)
        {
            this.SignatureDate = clientDateTime;
            this.SignatureTime = clientDateTime.ToString("HH:mm:ss");
            this.SignatureDateHijri = dateHijri;
            this.UserCode = currentUserCode;
            this.Turn = 1;
        }
        public int NewEmployeesRequestSignatureCode { get; set; }

        public int NewEmployeesRequestCode { get; set; }

        public int UserCode { get; set; }

        public int StepNumber { get; set; }

        /// <summary>
        /// A byte approval code, mirrored by SignatureApprove in the grid row.
        /// </summary>
        public byte Approved { get; set; }

        /// <summary>
        /// The stored value may include a time of day, but the display format shows only
        /// year-month-day.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        /// <summary>
        /// Nullable, though SetFactorBeforeSaveSig always sets it to 1.
        /// </summary>
        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }

        /// <summary>
        /// UserName through IsOverloadBudget carry no attributes, so model validation ignores them.
        /// </summary>
        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }
        public bool IsOverloadBudget { get; set; }

        /// <summary>
        /// NewEmployeesRequestCodeNavigations points back to the parent request, whose
        /// NewEmployeesRequestSignatures list holds signatures of this type.
        /// </summary>
        public virtual SecurityUserModel SecurityUserCodeNavigations { get; set; }
        public virtual NewEmployeesRequestModel NewEmployeesRequestCodeNavigations { get; set; }
        public virtual ApiRequestStatusModel RequestStatusCodeNavigations { get; set; }
    }
    /// <summary>
    /// Listing row; here IsInverse is a settable bool, whereas NewEmployeesRequestModel computes it
    /// from SignatureCommentInverse.
    /// </summary>
    public class NewEmployeesRequestSignatureGridModel
    {
        public int NewEmployeesRequestSignatureCode { get; set; }
        public int NewEmployeesRequestCode { get; set; }
        public byte SignatureApprove { get; set; }
        public string CreatorName { get; set; }
        public bool IsInverse { get; set; }

        /// <summary>
        /// These request fields repeat the request model's labels, formats and rules, so a change
        /// there needs copying here.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RequestDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequestDateRequired))]
        public DateTime RequestDate { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.CreationDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.DepartmentApprovalLabel))]
        public byte DepartmentApproval { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }

        public string SignatureComment { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RequiredNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequiredNumberRequired))]
        [Range(1, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequiredNumberRange))]
        public short? RequiredNumber { get; set; }

        public string PositionName { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.AdditionalStaffCountLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.AdditionalStaffCountRequired))]
        [Range(0, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.AdditionalStaffCountRange))]
        public short? AdditionalStaffCount { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ReplacementCountLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReplacementCountRequired))]
        [Range(0, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReplacementCountRange))]
        public short? ReplacementCount { get; set; }
        public byte MainType { get; set; }

        /// <summary>
        /// Nullable here, unlike the non-nullable byte in NewEmployeesRequestModel.
        /// </summary>
        public byte? GeneralTypeCode { get; set; }
        public string SectionName { get; set; }
        public bool IsOverloadBudget { get; set; }
    }
}
