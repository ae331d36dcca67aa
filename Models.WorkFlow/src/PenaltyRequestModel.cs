/*
 * Maps the same dbo.WF_PenaltyRequest table as ApiPenaltyRequestModel and has nearly the same
 * columns and validation. Signatures are held as a List of PenaltyRequestSignatureModel named
 * PenaltyRequestSignatures, and there are no virtual navigation properties. Unlike the API model,
 * PenaltyCode carries a Range check, so a 0 code fails validation here. The constructor starts the
 * signature list empty, but RequestsFiles starts null.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// Maps the class onto dbo.WF_PenaltyRequest, keyed on PenaltyRequestCode.
    /// </summary>
    [Table("WF_PenaltyRequest", Schema = "dbo")]
    [PrimaryKey("PenaltyRequestCode")]
    public class PenaltyRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable key; null is a valid value.
        /// </summary>
        public int? PenaltyRequestCode { get; set; }

        /// <summary>
        /// Required never fails on an int. The Range of 1 to int.MaxValue rejects the default 0,
        /// using the same "required" message.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Required cannot fail on a DateTime, so an unset value passes as DateTime.MinValue. The
        /// date is shown as year-month-day.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateRequired")]
        public DateTime PenaltyDate { get; set; }

        /// <summary>
        /// The Hijri string must be non-empty and pass the HijriDate check, with its message taken
        /// from the Models.Base validation resources.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PenaltyDateHijri { get; set; }

        /// <summary>
        /// The Range of 1 to 255 rejects the default 0 and any code above 255, even though a short
        /// can hold larger values. For example, 300 fails with the "required" message.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        public short PenaltyCode { get; set; }

        /// <summary>
        /// A MaxLength of int.MaxValue sets no real limit, so only Required, which rejects null or
        /// empty text, constrains the comment.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "InvestigationRequiredLabel")]
        public bool InvestigationRequired { get; set; }
        
        /// <summary>
        /// Same pattern as EmployeeCode: the default 0 fails the Range check.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Approval states are stored as bytes with no validation, and their display text travels
        /// in DepartmentApprovalName and HRApprovalName.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }
        
        /// <summary>
        /// These HR approval details are optional and are not checked against HRApproval.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }
        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// CreatedBy and CreationDate are always present, while the modification fields further
        /// down are nullable.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }

        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public bool IsFromMobile { get; set; }

        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Optional, with no range limit.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = nameof(PenaltyRequestRes.PenaltyRepeatLabel))]
        public int? PenaltyRepeat { get; set; }

        /// <summary>
        /// Optional current-month discounts; nothing forces a choice between by-day and by-value.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByDayLabel")]
        public decimal? DiscountByDay { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByValueLabel")]
        public decimal? DiscountByValue { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "MovePenaltyToNextMonthLabel")]
        public bool? MovePenaltyToNextMonth { get; set; }

        /// <summary>
        /// The next-month fields reuse the current-month labels, so both pairs show the same text.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByDayLabel")]
        public decimal? DiscountByDayNextMonth { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByValueLabel")]
        public decimal? DiscountByValueNextMonth { get; set; }

        /// <summary>
        /// From here to EmployeeDepartment, only EmployeeName has an attribute; the rest carry
        /// values for display.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string PenaltyName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string PendingUserName { get; set; }
        public string TrackName { get; set; }
        public string CreatorName { get; set; }
        public string HRApprovalUserName { get; set; }
        public int PenaltyRequestSignatureCode { get; set; }
        public byte SignatureApprove { get; set; }
        public string SignatureComment { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool TrackIsOrdered { get; set; }
        public bool CantEdit { get; set; }
        /// <summary>
        /// A List, unlike the ICollection used by ApiPenaltyRequestModel, and it is filled with
        /// PenaltyRequestSignatureModel items.
        /// </summary>
        public List<PenaltyRequestSignatureModel> PenaltyRequestSignatures { get; set; }
        public byte[] ImageLogo { get; set; }
        public string EmployeeDepartment { get; set; }

        /// <summary>
        /// Sets PenaltyRequestSignatures to an empty list so it is never null on a new instance.
        /// </summary>
        public PenaltyRequestModel()
        {
            PenaltyRequestSignatures = new List<PenaltyRequestSignatureModel>();
        }

        /// <summary>
        /// Declared after the constructor but still an ordinary property, with no initial value.
        /// </summary>
        public double? AmountValue { get; set; }

        public string MessageCheckDiscount { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public List<RequestsFileModel> RequestsFiles { get; set; }
    }
}
