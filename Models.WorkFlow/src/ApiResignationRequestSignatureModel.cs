/*
 * Plain data models for the workflow requests: a signature on a resignation request, a grid row
 * for resignation approval, a salary detail line of a new-hire request, and the ticket counts
 * saved for an air ticket. Nearly every member is a settable property, and validation and display
 * come from data-annotation attributes whose messages and labels are read from resource classes.
 * The signature model has three computed read-only members. Two of them format dates taken from
 * the loaded resignation request navigation. The third reports whether an inverse comment is
 * present, so these values depend on what the caller filled in beforehand.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using Models.Common.Resources;
using Models.BasicData.Resources;
using Models.WorkFlow.Resources;
using Models.BasicData;

using Models.Personal;

using Models.WorkFlow.ApiDto;


#endregion

namespace Models.WorkFlow
{
    #region Models Classes

    /// <summary>
    /// One signer's entry for one step of a resignation request; the computed members below read
    /// ResignationRequestNavigation and SignatureCommentInverse on every access and store nothing.
    /// </summary>
    public class ApiResignationRequestSignatureModel : IAuditModel
    {

        #region Properties

        public int ResignationRequestSignatureCode { get; set; }

        public int ResignationRequestCode { get; set; }

        public int UserCode { get; set; }

        public int StepNumber { get; set; }

        public byte Approved { get; set; }

        /// <summary>
        /// The format shows and edits only the date part, as yyyy-MM-dd; the time of signing is
        /// held on its own in SignatureTime as text.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode= true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public int? Turn { get; set; }

        /// <summary>
        /// The Hijri date is a separate string, and nothing in this class derives it from
        /// SignatureDate or keeps the two in step.
        /// </summary>
        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }

        public int? UserTypeCode { get; set; }

        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public string SignatureCommentInverse { get; set; }

        public string EmployeeName { get; set; }

        /// <summary>
        /// Computed on each read and never null: it returns an empty string when the request
        /// navigation was not loaded, so views bound to it don't need a null check.
        /// </summary>
        public string ResignationDateStr
        {
            get
            {
                if (ResignationRequestNavigation != null)
                {
                    // A custom format string still takes its calendar from the current culture, so
                    // under a culture whose default calendar is not Gregorian the year and month
                    // come from that calendar.
                    return ResignationRequestNavigation.ResignationDate.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// It returns an empty string in two cases, when the navigation is missing and when the
        /// request has no posting date, so a caller cannot tell these cases apart from the result.
        /// </summary>
        public string PostDateStr
        {
            get
            {
                if (ResignationRequestNavigation != null)
                {
                    if (ResignationRequestNavigation.PostingDate.HasValue)
                    {
                        // The HasValue check above means GetValueOrDefault returns the real
                        // posting date here and never the default value.
                        return ResignationRequestNavigation.PostingDate.GetValueOrDefault().ToString("yyyy-MM-dd");
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// These three flags are plain stored values; unlike the date strings, they are not read
        /// from the request navigation.
        /// </summary>
        public bool SalaryAdvanceRequired { get; set; }

        public bool AirTicketRequired { get; set; }

        public bool VisaRequired { get; set; }


        #endregion

        #region Navigation Properties
        /// <summary>
        /// The navigations are virtual so a derived type can override them; when
        /// ResignationRequestNavigation is null, both date strings above come back empty.
        /// </summary>
        public virtual ApiSecurityUserModel SecurityUserNavigation { get; set; }

        public virtual ApiResignationRequestModel ResignationRequestNavigation { get; set; }

        public virtual ApiRequestStatusModel WFRequestStatusNavigation { get; set; }
       
        #endregion

        /// <summary>
        /// Any non-empty inverse comment makes this true, including whitespace only, because
        /// IsNullOrEmpty does not trim; for example, " " gives true and null or "" gives false.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if(string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }

    /// <summary>
    /// Flat row for the resignation grid and approval form; unlike the signature model, its
    /// IsInverse is a stored flag that the caller must set and is not derived from
    /// SignatureCommentInverse.
    /// </summary>
    public class ResignationRequestSignatureGridModel
    {

        #region Properties
        public int? ResignationRequestCode { get; set; }

        public int ResignationRequestSignatureCode { get; set; }

        public Byte SignatureApprove { get; set; }

        /// <summary>
        /// Required alone cannot reject a non-nullable int, because the default is 0 and not null,
        /// so the Range of 1 upward is what rejects a missing employee, and it reuses the same
        /// message.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationDateRequired")]
        public DateTime ResignationDate { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "PostingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? PostingDate { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationReasonLabel")]
        public string ResignationName { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }

        public string SignatureComment { get; set; }

        public Byte MainType { get; set; }

        [Display(ResourceType = typeof(ResignationRequestRes), Name = "DepartmentApprovalLabel")]
        public Byte DepartmentApproval { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only comments by default; a MaxLength of
        /// int.MaxValue sets no practical limit on length.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// Set by whoever fills the row; nothing here compares it with SignatureCommentInverse.
        /// </summary>
        public bool IsInverse { get; set; }

        public bool SalaryAdvanceRequired { get; set; }

        public bool AirTicketRequired { get; set; }

        public bool VisaRequired { get; set; }

        #endregion


    }

    /// <summary>
    /// Mapped to dbo.WF_SalaryDetail with key SalaryDetailCode, as a child of dbo.WF_NewHireRequest
    /// linked through NewHireRequestCode, which is the property further down.
    /// </summary>
    [Table("WF_SalaryDetail", Schema = "dbo")]
    [PrimaryKey("SalaryDetailCode")]
    [MasterTable("WF_NewHireRequest", "dbo")]
    [MasterTableForeignKey("NewHireRequestCode")]
    public class SalaryDetailModel : IAuditModel
    {
        #region Properties
        public int SalaryDetailCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BandLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BandRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BandRequired")]
        public int BandCode { get; set; }

        /// <summary>
        /// The int overload of Range applies to the decimal amount, so anything below 1 fails; for
        /// example, 0.5 is rejected and 1 passes, up to 2147483647.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "AmountLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "AmountRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "AmountRange")]
        public decimal Amount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BandCurrencyLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BandCurrencyRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BandCurrencyRequired")]
        public Byte BandCurrencyCode { get; set; }

        /// <summary>
        /// Because the value is nullable, Required rejects null, and the double Range then bounds
        /// set values; for example, 0.5 and 1000000000 fail while 1 and 999999999.999 pass.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LocalAmountLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LocalAmountRequired")]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LocalAmountRequired")]
        public Decimal? LocalAmount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsurableLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsurableRequired")]
        public String Insurable { get; set; }

        public int NewHireRequestCode { get; set; }

        /// <summary>
        /// The English and Arabic spelled-out forms are plain fields; nothing in this class
        /// computes them from LocalAmount.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LocalAmountNumberingEnLabel")]
        public string LocalAmountNumberingEn { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LocalAmountNumberingArLabel")]
        public string LocalAmountNumberingAr { get; set; }

        #endregion

    }

    /// <summary>
    /// Has no validation attributes, only display labels, so any count, including a negative or
    /// fractional one, passes model validation here.
    /// </summary>
    public class SaveAirTicketModel
    {
        #region Properties
        public int EmployeeCode { get; set; }

        /// <summary>
        /// The year is held as a 16-bit value and the period as a byte, so each is limited to the
        /// range of its type.
        /// </summary>
        public Int16 PYear { get; set; }

        public byte Period { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AdultTakenCountLabel")]
        public double? AdultTakenCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AdultCloseCountLabel")]
        public double? AdultCloseCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "ChildTakenCountLabel")]
        public double? ChildTakenCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "ChildCloseCountLabel")]
        public double? ChildCloseCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "InfantTakenCountLabel")]
        public double? InfantTakenCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "InfantCloseCountLabel")]
        public double? InfantCloseCount { get; set; }

        /// <summary>
        /// The close amounts carry no display label and are nullable like the counts, so an amount
        /// that was not supplied stays null rather than 0.
        /// </summary>
        public double? ChildCloseAmount { get; set; }

        public double? AdultCloseAmount { get; set; }

        public double? InfantCloseAmount { get; set; }
        #endregion
    }
#endregion
}
