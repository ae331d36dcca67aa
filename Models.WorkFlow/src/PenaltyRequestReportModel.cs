/*
 * Carries one flattened penalty request for a report: the request's own fields, their display
 * names, approval data and signature images. Labels and validation come from data annotation
 * attributes, whose texts are looked up by key in PenaltyRequestRes, WFCommonRes and the shared
 * ValidationMessageRes. Most dates are held twice, as a DateTime and as a separate Hijri string,
 * and nothing here keeps the two in step. Signatures appear both as a list, which the constructor
 * creates empty, and as seven fixed numbered slots in each field group.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class PenaltyRequestReportModel
    {
        /// <summary>
        /// These Ar and En text fields pair with Citiy, Position and LocationCode, which are
        /// declared at the end of the class.
        /// </summary>
        public string CitiyAR { get; set; }
        public string locationAr { get; set; }
        public string locationEn { get; set; }
        public string PositionAR { get; set; }
        /// <summary>
        /// Nullable, so a report row can be built without a request code.
        /// </summary>
        public int? PenaltyRequestCode { get; set; }



        /// <summary>
        /// Required cannot fail on a non-nullable int, so Range does the real check: an unset code
        /// of 0 fails it and shows the EmployeeCodeRequired text.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// A non-nullable DateTime always holds a value, so Required passes even when the date was
        /// never set. The format writes year-month-day with dashes, in edit fields as well.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateRequired")]
        public DateTime PenaltyDate { get; set; }

        /// <summary>
        /// The value must pass both Required and the Hijri format check. The format check's message
        /// comes from the shared ValidationMessageRes, not from PenaltyRequestRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateHijriRequired")]
        [HijriDateAttribute(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PenaltyDateHijri { get; set; }

        /// <summary>
        /// Range caps the short at 255, so both 0 and 256 fail with the PenaltyTypeRequired text,
        /// even though a short can hold larger values.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        public short PenaltyCode { get; set; }

        /// <summary>
        /// Required rejects null and empty text, and MaxLength rejects anything over 250
        /// characters, so a 251-character comment fails.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        /// <summary>
        /// Same pattern as EmployeeCode: an unset 0 fails Range and shows the TrackCodeRequired
        /// text.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// No validation applies; the matching display text is held separately in
        /// DepartmentApprovalName.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        /// <summary>
        /// The HR approver fields are nullable and take their labels from WFCommonRes rather than
        /// PenaltyRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }

        /// <summary>
        /// The Hijri strings for the HR approval, creation and modification dates carry no
        /// validation, unlike PenaltyDateHijri.
        /// </summary>
        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Nullable, so it has three states: true, false and unset.
        /// </summary>
        public bool? Closed { get; set; }

        public byte MainType { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyRepeatLabel")]
        public int? PenaltyRepeat { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByDayLabel")]
        public decimal? DiscountByDay { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByValueLabel")]
        public decimal? DiscountByValue { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "MovePenaltyToNextMonthLabel")]
        public bool? MovePenaltyToNextMonth { get; set; }

        /// <summary>
        /// The next-month discounts reuse the DiscountByDay and DiscountByValue labels, so both
        /// pairs show the same label text.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByDayLabel")]
        public decimal? DiscountByDayNextMonth { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByValueLabel")]
        public decimal? DiscountByValueNextMonth { get; set; }


        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Display texts are held beside the codes, and nothing in the class derives one from the
        /// other.
        /// </summary>
        public string PenaltyName { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        public string PendingUserName { get; set; }

        public string TrackName { get; set; }

        public string CreatorName { get; set; }

        public string HRApprovalUserName { get; set; }

        /// <summary>
        /// A single signature's code, approval byte and comment, held apart from the
        /// PenaltyRequestSignatures list.
        /// </summary>
        public int PenaltyRequestSignatureCode { get; set; }
        public byte SignatureApprove { get; set; }
        public string SignatureComment { get; set; }

        public List<PenaltyRequestSignatureModel> PenaltyRequestSignatures { get; set; }

        public byte[] ImageLogo { get; set; }
        public string EmployeeDepartment { get; set; }
        public byte[] ImageState { get; set; }

        public string UserTypeNameAr { get; set; }
        /// <summary>
        /// The constructor makes the list empty rather than null, so callers can add to it or loop
        /// over it at once. Every other reference property starts as null.
        /// </summary>
        public PenaltyRequestReportModel()
        {
            PenaltyRequestSignatures = new List<PenaltyRequestSignatureModel>();
        }

        /// <summary>
        /// Each group has seven fixed slots, numbered 1 to 7. The class does not copy entries from
        /// PenaltyRequestSignatures into them, so an eighth signature has no slot.
        /// </summary>
        public byte[] Sig1 { get; set; }
        public byte[] Sig2 { get; set; }
        public byte[] Sig3 { get; set; }
        public byte[] Sig4 { get; set; }
        public byte[] Sig5 { get; set; }
        public byte[] Sig6 { get; set; }
        public byte[] Sig7 { get; set; }

        /// <summary>
        /// Nullable, so an empty slot carries no date.
        /// </summary>
        public DateTime? SigDate1 { get; set; }
        public DateTime? SigDate2 { get; set; }
        public DateTime? SigDate3 { get; set; }
        public DateTime? SigDate4 { get; set; }
        public DateTime? SigDate5 { get; set; }
        public DateTime? SigDate6 { get; set; }
        public DateTime? SigDate7 { get; set; }
        public string UserTypeNameArSig1 { get; set; }
        public string UserTypeNameArSig2 { get; set; }
        public string UserTypeNameArSig3 { get; set; }
        public string UserTypeNameArSig4 { get; set; }
        public string UserTypeNameArSig5 { get; set; }
        public string UserTypeNameArSig6 { get; set; }
        public string UserTypeNameArSig7 { get; set; }

        public string UserTypeNameSig1 { get; set; }
        public string UserTypeNameSig2 { get; set; }
        public string UserTypeNameSig3 { get; set; }
        public string UserTypeNameSig4 { get; set; }
        public string UserTypeNameSig5 { get; set; }
        public string UserTypeNameSig6 { get; set; }
        public string UserTypeNameSig7 { get; set; }

        /// <summary>
        /// User names appear in three groups (plain, Ar and En), each with its own seven slots.
        /// </summary>
        public string UserNameSig1 { get; set; }
        public string UserNameSig2 { get; set; }
        public string UserNameSig3 { get; set; }
        public string UserNameSig4 { get; set; }
        public string UserNameSig5 { get; set; }
        public string UserNameSig6 { get; set; }
        public string UserNameSig7 { get; set; }

        public string UserNameArSig1 { get; set; }
        public string UserNameArSig2 { get; set; }
        public string UserNameArSig3 { get; set; }
        public string UserNameArSig4 { get; set; }
        public string UserNameArSig5 { get; set; }
        public string UserNameArSig6 { get; set; }
        public string UserNameArSig7 { get; set; }

        public string UserNameEnSig1 { get; set; }
        public string UserNameEnSig2 { get; set; }
        public string UserNameEnSig3 { get; set; }
        public string UserNameEnSig4 { get; set; }
        public string UserNameEnSig5 { get; set; }
        public string UserNameEnSig6 { get; set; }
        public string UserNameEnSig7 { get; set; }
        /// <summary>
        /// Position and Citiy pair with PositionAR and CitiyAR at the top of the class.
        /// LocationCode is nullable, so it can be absent.
        /// </summary>
        public string Position { get; set; }
        public string Citiy { get; set; }
        public byte? LocationCode { get; set; }
    }
}
