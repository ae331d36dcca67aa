/*
 * Models for workflow requests and their lookup data. Table-mapped classes implement IAuditModel
 * and name their table and key through attributes. Detail classes also name a master table and the
 * foreign key that ties each row to it. The other classes are unmapped field and row classes for
 * forms, history lists and searches. Display, Required, MaxLength and Range attributes take their
 * labels and error texts from resource classes. The only code that runs is one constructor, which
 * creates an empty list, and two getters that format times as text.
 */
using DALTATOArchitectureBase;
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Personal;
using Models.BasicData;
using Models.Common;

namespace Models.WorkFlow
{
    /// <summary>
    /// Model to represent WF_OverTimeRequestDetails table
    /// </summary>
    [Table("WF_OverTimeRequestDetails", Schema = "dbo")]
    [PrimaryKey("OverTimeRequestDetailCode")]
    [MasterTable("WF_OverTimeRequest", "dbo")]
    [MasterTableForeignKey("OverTimeRequestId")]
    public class OverTimeRequestDetailsModel : IAuditModel
    {

        /// <summary>
        /// The key that the PrimaryKey attribute names for WF_OverTimeRequestDetails.
        /// </summary>
        public int OverTimeRequestDetailCode { get; set; }
        /// <summary>
        /// A long, unlike the int keys elsewhere; it holds the WF_OverTimeRequest row that the
        /// MasterTableForeignKey attribute points to, so every detail row belongs to one master
        /// request.
        /// </summary>
        public long OverTimeRequestId { get; set; }
        public DateTime RequestDetailDate { get; set; }

    }

    /// <summary>
    /// Read-only display fields for a requisition form. No property has validation attributes; each
    /// only takes a label from WFCommonRes.
    /// </summary>
    public class RequisitionFormRequestFields
    {
        /// <summary>
        /// RequestDate is kept as text, not DateTime, so whoever fills it decides the date format.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestDateLabel")]
        public string RequestDate { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestContentLabel")]
        public string RequestContent { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "SignatoryNameLabel")]
        public string SignatoryName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "SignatoryNameArLabel")]
        public string SignatoryNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "ReceiverUserNameArLabel")]
        public string ReceiverUserNameAr { get; set; }


        /// <summary>
        /// The receiver name is held in English and in Arabic, like the signatory name above.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "ReceiverUserNameEnLabel")]
        public string ReceiverUserNameEn { get; set; }
    }

    /// <summary>
    /// Adds a RequestContent field to RequestFields, with the same WFCommonRes label that
    /// RequisitionFormRequestFields uses.
    /// </summary>
    public class PurchasesRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestContentLabel")]
        public string RequestContent { get; set; }
    }

    [Table("WF_Customer", Schema = "dbo")]
    [PrimaryKey("CustomerCode")]
    public class CustomerModel : IAuditModel
    {
        /// <summary>
        /// A nullable key, so a model can exist before it has a code.
        /// </summary>
        public int? CustomerCode { get; set; }

        /// <summary>
        /// Required and at most 150 characters; the label and both error messages come from
        /// NewHireRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The list of store transaction requests is not created here, so it is null until it is
        /// set.
        /// </summary>
        public virtual List<StoreTransactionRequestsModel> WF_StoreTransactionRequests { get; set; }
    }

    /// <summary>
    /// Has the same name rules as CustomerModel but no list of related requests.
    /// </summary>
    [Table("WF_Vendor", Schema = "dbo")]
    [PrimaryKey("VendorCode")]
    public class VendorModel : IAuditModel
    {
        public int? VendorCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }

    /// <summary>
    /// A flat row for request history. It has no table attributes and holds fields for several
    /// request kinds together, so most of them stay at their defaults for any one request.
    /// </summary>
    public class EmployeeRequestHistoryModel
    {
        public int? EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Approval states are stored as byte codes, with display names kept beside them in
        /// DepartmentApprovalName and HRApprovalName.
        /// </summary>
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public DateTime RequestDate { get; set; }
        public int? RequestType { get; set; }
        public double? BonusAmount { get; set; }
        public int? EmployeeId { get; set; }
        public string DirectionName { get; set; }
        public string VehicleTypeName { get; set; }
        public string GeneralRequestTypeName { get; set; }

        /// <summary>
        /// Shown as yyyy-MM-dd in edit mode too, so an edit box shows the same date text as a read
        /// view.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime EffectDate { get; set; }
        public string PermissionStatus { set; get; }
        public string PermissionType { set; get; }
        public TimeSpan TimeFrom { set; get; }
        /// <summary>
        /// The custom TimeSpan pattern hh\:mm prints the hours part (0–23) and the minutes, with an
        /// escaped colon. Days are dropped, so 9 h 5 min gives "09:05" and 26 h gives "02:00".
        /// </summary>
        public string TimeFromFormatted { get { return string.Format("{0:hh\\:mm}", TimeFrom); } }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        public TimeSpan TimeTo { set; get; }
        /// <summary>
        /// Uses the same hh\:mm formatting as TimeFromFormatted and so also drops any days in
        /// TimeTo.
        /// </summary>
        public string TimeToFormatted { get { return string.Format("{0:hh\\:mm}", TimeTo); } }


        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime FromDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ToDate { get; set; }

        public string AirTicketConditionName { get; set; }
    }

    [Table("WF_CompensationAllowanceTypes", Schema = "dbo")]
    [PrimaryKey("CompensationAllowanceTypeCode")]
    public class CompensationAllowanceTypesModel : IAuditModel
    {
        /// <summary>
        /// Starts CompensationAllowanceLevels as an empty list, so new objects can take levels
        /// without a null check. The public setter can still replace the list with null.
        /// </summary>
        public CompensationAllowanceTypesModel()
        {
            CompensationAllowanceLevels = new List<CompensationAllowanceLevelsModel>();
        }

        #region Properties

        public int? CompensationAllowanceTypeCode { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "Name")]
        [Required(ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "NameMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "Arabic_Name")]
        [Required(ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "Arabic_NameMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "AllowanceType")]
        public int AllowanceType { get; set; }

        /// <summary>
        /// The Range of 1 to int.MaxValue rejects anything below 1, such as 0.5 or the default 0.
        /// It reports this with the same FactorRequired message as Required, so a zero factor reads
        /// as a missing one.
        /// </summary>
        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "Factor")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "FactorRequired")]
        [Required(ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "FactorRequired")]
        public double Factor { get; set; }

        /// <summary>
        /// Same bounds as Factor, but values below 1 get their own range message, separate from the
        /// required message.
        /// </summary>
        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "CalculationNumber")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "CalculationNumberRangeRequired")]
        [Required(ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "CalculationNumberRequired")]
        public double CalculationNumber { get; set; }

        /// <summary>
        /// A required int code; FactorTypeModel holds a FactorTypeCode with English and Arabic
        /// names.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(CompensationAllowanceTypeRes), ErrorMessageResourceName = "FactorTypeCodeRequired")]
        public int FactorTypeCode { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "BalanceFactor")]
        public double? BalanceFactor { get; set; }

        /// <summary>
        /// Non-nullable here but nullable in CompensationAllowanceTypeCustomModel, so copying from
        /// that model needs a value for null.
        /// </summary>
        public int BalanceFactorTypeCode { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "NoDaysAllowedUseBalanceLabel")]
        public int? NoDaysAllowedUseBalance { get; set; }
        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "ItemNumber")]
        public int? ItemNumber { get; set; }

        public byte VacationType { set; get; }

        /// <summary>
        /// Text that sits beside FactorTypeCode, with no label or validation.
        /// </summary>
        public string FactorType { set; get; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "IsVisable")]
        public bool IsVisable { set; get; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "DeserveOverTimeLabel")]
        public bool DeserveOverTime { set; get; }
        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "ShiftLabel")]
        public int? ShiftCode { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "OverTimeBandCodeLabel")]
        public int? OverTimeBandCode { set; get; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "WorkingHourExchangeLabel")]
        public int? WorkingHourExchangeCode { set; get; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "PossibilityAdjustingCostPositionLabel")]
        public bool CanEditCostCenter { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "DayLabel")]
        public int? DayOfWeek { get; set; }

        /// <summary>
        /// Created by the constructor; it has no display or validation attributes.
        /// </summary>
        public List<CompensationAllowanceLevelsModel> CompensationAllowanceLevels { set; get; }

        public bool IsEdit { get; set; }

        #endregion
    }

    /// <summary>
    /// Carries the same allowance-type values as CompensationAllowanceTypesModel without the
    /// validation attributes, the levels list or IsEdit. Only CanEditCostCenter keeps a label.
    /// </summary>
    public class CompensationAllowanceTypeCustomModel
    {
        #region Properties

        public int? CompensationAllowanceTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int AllowanceType { get; set; }

        public double Factor { get; set; }
        public double CalculationNumber { get; set; }
        public int FactorTypeCode { get; set; }
        public int? ItemNumber { get; set; }

        public byte VacationType { set; get; }

        public bool IsVisable { set; get; }
        public int? ShiftCode { set; get; }


        public double? BalanceFactor { get; set; }
        /// <summary>
        /// Nullable here, unlike BalanceFactorTypeCode in CompensationAllowanceTypesModel.
        /// </summary>
        public int? BalanceFactorTypeCode { get; set; }


        public bool DeserveOverTime { set; get; }

        public int? OverTimeBandCode { set; get; }
        public int? WorkingHourExchangeCode { set; get; }

        public int? DayOfWeek { get; set; }
        public int? NoDaysAllowedUseBalance { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "PossibilityAdjustingCostPositionLabel")]
        public bool CanEditCostCenter { set; get; }

        #endregion
    }

    /// <summary>
    /// A code with English and Arabic names; it has no attributes.
    /// </summary>
    public class FactorTypeModel
    {
        public int FactorTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    /// <summary>
    /// Adds the general request type name in English and Arabic to RequestFields, with labels from
    /// GeneralRequestRes.
    /// </summary>
    public class GeneralRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(GeneralRequestRes), Name = "GeneralRequestTypeEnLabel")]
        public string GeneralRequestTypeName { get; set; }


        [Display(ResourceType = typeof(GeneralRequestRes), Name = "GeneralRequestTypeArLabel")]
        public string GeneralRequestTypeNameAr { get; set; }
    }

    /// <summary>
    /// Has no Table or PrimaryKey attributes, unlike the lookup models around it, but holds
    /// references to its requests and its category.
    /// </summary>
    public class GeneralRequestTypeModel
    {
        public int? GeneralRequestTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The related requests list is not created here, so it is null until assigned.
        /// </summary>
        public virtual List<GeneralsRequestModel> WF_GeneralsRequest { get; set; }

        /// <summary>
        /// The label comes from VacationTypeRes; TrackCode below is a nullable code that sits
        /// beside this flag.
        /// </summary>
        [Display(ResourceType = typeof(VacationTypeRes), Name = "HaveDifferentTrack")]
        public bool HaveDifferentTrack { get; set; }

        [Display(ResourceType = typeof(GeneralRequestRes), Name = "IsAttachmentMandatory")]
        public bool IsAttachmentMandatory { get; set; }

        /// <summary>
        /// Required on a non-nullable int with no Range, so 0 or a negative limit passes these
        /// attributes; the same holds for the monthly limit.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LabelMaximumRequestNumberPerDay")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MsgMaximumRequestNumberPerDayRequired")]
        public int MaxGeneralRequestTypePerDay { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LabelMaximumRequestNumberPerMonth")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MsgMaximumRequestNumberPerMonthRequired")]
        public int MaxGeneralRequestTypePerMonth { get; set; }

        public bool IsActive { set; get; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "GeneralRequestTypeCategoryLabel")]
        public int? GeneralRequestTypeCategoryCode { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HideFromEmployeeLabel")]
        public bool HideFromEmployee { get; set; }
        /// <summary>
        /// Qualified with Common; the file imports Models.Common.
        /// </summary>
        public virtual Common.GeneralRequestTypeCategoryModel GeneralRequestTypeCategory { get; set; }

        public int? TrackCode { set; get; }

        [Display(ResourceType = typeof(GeneralRequestRes), Name = "IsSubjectMandatoryLabel")]
        public bool IsSubjectMandatory { get; set; }
    }

    /// <summary>
    /// Filter values for a history search. Every filter but RequestType is nullable, so a filter
    /// that is not given stays null, while RequestType defaults to 0. There are two separate date
    /// ranges: SrchHistoryFromDate/SrchHistoryToDate and
    /// SrchHistoryRequestFromDate/SrchHistoryRequestToDate.
    /// </summary>
    public class HistorySearch
    {
        public int? HistoryEmployeeId { get; set; }
        public DateTime? SrchHistoryFromDate { get; set; }
        public DateTime? SrchHistoryToDate { get; set; }
        public DateTime? SrchHistoryRequestFromDate { get; set; }
        public DateTime? SrchHistoryRequestToDate { get; set; }
        public int? SrchUserId { get; set; }
        public int? SrchHistoryResultStatus { get; set; }
        public int RequestType { set; get; }
        public int? SrchEmployeeId { get; set; }
        public int? HistoryBranchId { set; get; }
        public int? EmployeeCode { get; set; }
    }

    [Table("WF_Keeping", Schema = "dbo")]
    [PrimaryKey("KeepingCode")]
    [MasterTable("WF_NewHireRequest", "dbo")]
    [MasterTableForeignKey("NewHireRequestCode")]
    public class KeepingModel : IAuditModel
    {
        /// <summary>
        /// A nullable sequence value with no validation.
        /// </summary>
        public int? Serial { get; set; }

        /// <summary>
        /// The Range starts at 1, so the default 0 fails and gets the EmployeeCodeRange message.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeCodeRange")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "KeepingLabel")]
        public int KeepingTypeCode { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "FromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// A required int with no Range, so a count of 0 passes these attributes.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "KeepingCountLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "KeepingCountRequired")]
        public int KeepingCount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "KeepingValueLabel")]
        public double? KeepingValue { get; set; }

        /// <summary>
        /// Holds the WF_NewHireRequest row that the MasterTableForeignKey attribute names, tying
        /// each row to one new hire request.
        /// </summary>
        public int NewHireRequestCode { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "KeepingDeceptionLabel")]
        public string KeepingDeception { get; set; }
        /// <summary>
        /// KeepingTypeName and IsSelected carry no attributes; they hold a name and a selection
        /// flag beside the stored values.
        /// </summary>
        public string KeepingTypeName { set; get; }
        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// Model to represent WF_KeepingTypes table
    /// </summary>
    [Table("WF_KeepingTypes", Schema = "dbo")]
    [PrimaryKey("KeepingTypeCode")]
    public class KeepingTypesModel : IAuditModel
    {
        /// <summary>
        /// The key that PrimaryKey names for WF_KeepingTypes; it is nullable, so a new object can
        /// have none.
        /// </summary>
        public int? KeepingTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
        /// <summary>
        /// The creation fields cannot be null, so they default to 0 and DateTime.MinValue when not
        /// set. The modification fields stay null until set.
        /// </summary>
        public int CreatedBy { set; get; }
        public DateTime CreationDate { set; get; }
        public int? ModifiedBy { set; get; }
        public DateTime? ModificationDate { set; get; }
    }
}
