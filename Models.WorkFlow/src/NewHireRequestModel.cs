/*
 * Holds one new-hire request in the workflow, mapped to the dbo.WF_NewHireRequest table and keyed
 * by NewHireRequestCode. Besides the request's own fields, it carries names, flags and signature
 * values such as approval names, the pending user's name and signature comments. Data annotations
 * on each property supply resource-based labels and the field-level checks: required values,
 * numeric ranges, maximum lengths, Hijri date strings and email format. Validate adds one
 * cross-field rule, that the person be at least sixteen years old. The constructor gives every
 * child list an empty instance, and IsInverse is derived on each read from
 * SignatureCommentInverse.
 */
#region using directives

using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#endregion using directives

namespace Models.WorkFlow
{
    /// <summary>
    /// The table attribute ties the class to dbo.WF_NewHireRequest, and the key is named by the
    /// string "NewHireRequestCode", so renaming that property also means changing this string.
    /// </summary>
    [Table("WF_NewHireRequest", Schema = "dbo")]
    [PrimaryKey("NewHireRequestCode")]
    public class NewHireRequestModel : IValidatableObject, IAuditModel
    {
        #region -- Columns

        /// <summary>
        /// It is null on a new instance and carries no validation attribute, so a request that has
        /// no key yet still passes the attribute checks.
        /// </summary>
        public int? NewHireRequestCode { get; set; }

        /// <summary>
        /// An unset int is 0, which the Range lower bound of 1 rejects with the TrackCodeRequired
        /// message. Required names the same message, so the user sees one wording whether the value
        /// is missing or zero.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Any byte value passes here, since no Range or Required attribute constrains it.
        /// HRApproval below is handled the same way.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        /// <summary>
        /// Shown as a four-digit year, two-digit month and two-digit day joined by hyphens. Because
        /// ApplyFormatInEditMode is true, the edit box gets the same format as read-only display.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Hijri companion of CreationDate, kept as a plain string with no format check. Nothing in
        /// this class converts between the two, so each must be set on its own.
        /// </summary>
        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Three-state flag: null is distinct from false, so code that reads it has to decide how
        /// to treat a missing value.
        /// </summary>
        public bool? Closed { get; set; }

        /// <summary>
        /// This label and several audit labels below come from WFCommonRes rather than
        /// NewHireRequestRes, so their keys must exist in that resource class.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "Type")]
        public byte MainType { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "ModifiedBy")]
        public int? ModifiedBy { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "ModificationDate")]
        public DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// RangeAttribute lets null pass and leaves that case to Required. So null gives
        /// EmployeeCodeRequired, while 0 or any negative number gives EmployeeCodeRange.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmployeeCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeCodeRange")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int? EmployeeCode { get; set; }

        /// <summary>
        /// By default Required rejects null, empty and whitespace-only text, and MaxLength rejects
        /// more than 150 characters, so a 151-character name gives NameExceededMaxLength.
        /// Arabic_Name below follows the same rules with its own messages.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Required is what makes a null birth date fail, because the age check in Validate lets a
        /// null BirthDate through.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BirthDateRequired")]
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// The HijriDate attribute checks the string using the shared MsgInvalidHijriDateFormat
        /// message from ValidationMessageRes, and Required adds that it must be present. This
        /// string and the Gregorian BirthDate are validated independently, so nothing here checks
        /// that they name the same day.
        /// </summary>
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BirthDateHijriRequired")]
        public string BirthDateHijri { get; set; }

        /// <summary>
        /// A non-nullable byte is never null, so an unselected value arrives as 0, and it is the
        /// Range lower bound of 1 that rejects it. The upper bound of 255 is the byte maximum, so 0
        /// is the only failing value. Both attributes use NationalityRequired, and MaritalCode and
        /// GenderCode below work the same way.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NationalityLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NationalityRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NationalityRequired")]
        public byte NationalityCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MaritalLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MaritalRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MaritalRequired")]
        public byte MaritalCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "GenderLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GenderRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GenderRequired")]
        public byte GenderCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LocationLabel")]
        public byte? LocationCode { get; set; }

        /// <summary>
        /// Division is a required string code, while department and section below are optional. An
        /// empty or whitespace string fails here as well as null.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DivisionLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "DivisionRequired")]
        public string DivisionCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ProjectLabel")]
        public int? ProjectCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DepartmentLabel")]
        public string DepartmentCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "SectionLabel")]
        public string SectionCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PositionLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PositionRequired")]
        public string PositionCode { get; set; }

        /// <summary>
        /// A range of 0 to 255 covers every byte value, so for this nullable byte only Required can
        /// fail, and only on null; 0 is accepted. CurrencyCode, VacationCalcCode and InsuranceCode
        /// below follow the same pattern.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LevelLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LevelRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LevelRequired")]
        public byte? LevelCode { get; set; }

        /// <summary>
        /// Unlike LevelCode, the lower bound is 1, so both null (through Required) and 0 (through
        /// Range) are rejected, each with GeneralTypeRequired. ContractCode below is checked the
        /// same way.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "GeneralTypeLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GeneralTypeRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GeneralTypeRequired")]
        public byte? GeneralTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HRStatusLabel")]
        public int? HRStatusCode { get; set; }

        /// <summary>
        /// There is no Required, and the range spans every byte, so null and every byte value pass.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "SecurityLevelLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "SecurityLevelRange")]
        public byte? SecurityLevel { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CurrencyLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        public byte? CurrencyCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "VacationCalcLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "VacationCalcRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "VacationCalcRequired")]
        public byte? VacationCalcCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ContractLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractRequired")]
        public byte? ContractCode { get; set; }

        /// <summary>
        /// The label and message keys use joining-date wording, so resource text for this field is
        /// found under JoiningDate keys, not under the property name.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "JoiningDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "JoiningDateRequired")]
        public DateTime? HiringDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "JoiningDateHijriRequired")]
        public string HiringDateHijri { get; set; }

        /// <summary>
        /// Optional date with no Required. Its Hijri string below carries the format check but no
        /// Required attribute either.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ProbationEndDateLabel")]
        public DateTime? ProbationEndDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string ProbationEndDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ContractDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractDateRequired")]
        public DateTime? ContractDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractDateHijriRequired")]
        public string ContractDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ContractEndDateLabel")]
        public DateTime? ContractEndDate { get; set; }

        /// <summary>
        /// Unlike most Hijri strings in this class, this one has no HijriDate attribute, so any
        /// text is accepted.
        /// </summary>
        public string ContractEndDateHijri { get; set; }

        /// <summary>
        /// RangeAttribute with double bounds compares the value as a double. For example, 0.5 and
        /// 1000000000 both fail with TotalSalaryRequired, while 1 and 999999999.999 pass, and null
        /// fails Required. TotalSalaryLocal below uses the same bounds with its own messages.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TotalSalaryLabel")]
        [Range(1, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryRequired")]
        public decimal? TotalSalary { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TotalSalaryLocalLabel")]
        [Range(1, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryLocalRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryLocalRequired")]
        public decimal? TotalSalaryLocal { get; set; }

        /// <summary>
        /// The constructor sets this list to empty, and the attributes on this class put no rule on
        /// how many items it or the other list properties hold or what those items contain.
        /// </summary>
        public List<SalaryDetailModel> SalaryDetails { get; set; }

        public List<NewHireRequestConditionModel> NewHireRequestCondition { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsuranceLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceRequired")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceRequired")]
        public byte? InsuranceCode { get; set; }

        /// <summary>
        /// Optional because it has no Required: null passes, since RangeAttribute accepts null, but
        /// 0 or a negative number fails with InsurerRequired.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsurerLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsurerRequired")]
        public int? InsurerCode { get; set; }

        /// <summary>
        /// Up to 50 characters are allowed; 51 or more fail with InsuranceNumberExceededMaxLength,
        /// and null, empty or whitespace fails Required.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsuranceNumberLabel")]
        [MaxLength(50, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceNumberExceededMaxLength")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceNumberRequired")]
        public string InsuranceNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsuranceDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceDateRequired")]
        public DateTime? InsuranceDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string InsuranceDateHijri { get; set; }

        /// <summary>
        /// This and the seven decimal amounts after it have no Required, so null passes, while a
        /// negative amount or one above 999999999.999 fails with the field's own message key.
        /// Nothing in this class checks any sum across these amounts.
        /// </summary>
        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeBasicRequired")]
        public decimal? EmployeeBasic { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CompanyBasicRequired")]
        public decimal? CompanyBasic { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeVariableRequired")]
        public decimal? EmployeeVariable { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CompanyVariableRequired")]
        public decimal? CompanyVariable { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeTotalRequired")]
        public decimal? EmployeeTotal { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CompanyTotalRequired")]
        public decimal? CompanyTotal { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BasicMaxLimitRequired")]
        public decimal? BasicMaxLimit { get; set; }

        [Range(0, 999999999.999, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "VariableMaxLimitRequired")]
        public decimal? VariableMaxLimit { get; set; }

        /// <summary>
        /// This flag and the six fields after it carry no label or validation attribute, so they
        /// add no errors during validation.
        /// </summary>
        public bool HaveAnyApproval { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }

        public string TrackName { get; set; }

        public int NewHireRequestSignatureCode { get; set; }

        public string SignatureComment { get; set; }

        public byte SignatureApprove { get; set; }

        /// <summary>
        /// The label keys for this field and IDCityCode start with Passport, so their text is taken
        /// from the passport entries of NewHireRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIDTypeLabel")]
        public byte? IDTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportCityLabel")]
        public int? IDCityCode { get; set; }

        /// <summary>
        /// Required, with no length limit set in this class.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PassportNumberRequired")]
        public string PassportNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIssueFromARLabel")]
        public string PassportIssueFromAR { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIssueFromENLabel")]
        public string PassportIssueFromEN { get; set; }

        /// <summary>
        /// The Gregorian issue and expiry dates are required, while their Hijri strings below have
        /// only the format check and no Required attribute.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIssueDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PassportIssueDateRequired")]
        public DateTime? PassportIssueDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PassportIssueDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportExpireDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PassportExpireDateRequired")]
        public DateTime? PassportExpireDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PassportExpireDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PoliceStationLabel")]
        public string IDPoliceStation { get; set; }

        /// <summary>
        /// It starts as an empty string rather than null, unlike every other string property here,
        /// so reading it on a new instance gives empty text.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CommentLabel")]
        public string Comment { get; set; } = string.Empty;

        /// <summary>
        /// These ticket counts and codes carry only labels, so any int value, or null, passes the
        /// attribute checks.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "AdultCountlabel")]
        public int? AirTicketAdultCount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ChildCountlabel")]
        public int? AirTicketChildCount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InfantCountlabel")]
        public int? AirTicketInfantCount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "AirTicketForEveryYearlabel")]
        public int? AirTicketForEveryYearCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TicketTypelabel")]
        public int? TicketTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TicketReservationTypelabel")]
        public int? TicketReservationTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ClassTypelabel")]
        public int? ClassTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmploymentStatuslabel")]
        public int? EmploymentStatusCode { get; set; }

        /// <summary>
        /// Stored as double while the salary and insurance amounts above use decimal, so arithmetic
        /// that mixes them needs an explicit conversion in C#.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HousingAmountlabel")]
        public double? HousingAmount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EducationAllowanceAmountlabel")]
        public double? EducationAllowanceAmount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NoEligibleDependentlabel")]
        public int? NoEligibleDependent { get; set; }

        /// <summary>
        /// A non-nullable bool, so it defaults to false and cannot express that no value was
        /// chosen. ReferenceCheck below behaves the same way.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "OvertimeEligibilitylabel")]
        public bool OvertimeEligibility { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DestinationAirlineCodelabel")]
        public int? DestinationAirlineCode { get; set; }

        public string UserPendingName { get; set; }

        public string FileName { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DoneBylabel")]
        public string DoneBy { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ReferenceStatusCodelabel")]
        public int? ReferenceStatusCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ReferenceChecklabel")]
        public bool ReferenceCheck { get; set; }

        /// <summary>
        /// Only Required applies, so null fails but any int, including 0, passes.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Religionlabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ReligionRequired")]
        public int? ReligionCode { get; set; }

        /// <summary>
        /// The current address in both CurrentAddress and CurrentAddressAr is required, as is
        /// IDAddress below, while CityCode and District stay optional.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CurrentAddresslabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CurrentAddressRequired")]
        public string CurrentAddress { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CurrentAddressArlabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CurrentAddressArRequired")]
        public string CurrentAddressAr { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDAddresslabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDAddressRequired")]
        public string IDAddress { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "AddressCityCodeLabel")]
        public int? CityCode { get; set; }

        /// <summary>
        /// This and the next three Cube properties are all required. Their labels and messages come
        /// from keys starting with WorkHeel or WorkStub, which must match NewHireRequestRes exactly
        /// because the attributes look them up by name.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "WorkHeelIssueDatelabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "WorkHeelIssueDateRequired")]
        public DateTime? CubeIssueDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "WorkHeelIssuePlaceLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "WorkHeelIssuePlaceRequired")]
        public string CubeIssuePlace { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "WorkStubCardNoLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "WorkStubCardNoRequired")]
        public string CubeCardNo { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "WorkHeelResendDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "WorkHeelResendDateRequired")]
        public DateTime? CubeSavedDate { get; set; }

        /// <summary>
        /// The military city and dates are optional, while MilitaryCode below is required.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CityCodeLabel")]
        public int? MilitaryCityCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MilitaryDateLabel")]
        public DateTime? MilitaryDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MilitaryExpireDateLabel")]
        public DateTime? MilitaryExpireDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DistrictLabel")]
        public string District { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CertificationNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CertificationNumberRequired")]
        public string CertificationNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "StandbyExpireDateLabel")]
        public DateTime? StandbyExpireDate { get; set; }

        /// <summary>
        /// Only Required applies: null fails, but any byte including 0 passes, because there is no
        /// Range attribute.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MilitaryLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MilitaryCodeRequired")]
        public byte? MilitaryCode { get; set; }

        public bool TrackCanceledExist { get; set; }

        /// <summary>
        /// The ID block requires the number and both Gregorian dates. The issuing place in both
        /// languages is optional, and the Hijri strings below have only the format check.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDNumberRequired")]
        public string IdNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IdIssueFromENLabel")]
        public string IdIssueFrom { get; set; }

        /// <summary>
        /// DisplayAttribute resolves the key IdIssueFromARLabe as a property name on
        /// NewHireRequestRes, so it must stay spelled exactly as the resource defines it, or
        /// reading the label fails at run time.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IdIssueFromARLabe")]
        public string IdIssueFromArabic { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDIssueDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDIssueDateLRequired")]
        public DateTime? IdIssueDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDExpireDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDExpireDateRequired")]
        public DateTime? IdExpireDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string IdIssueDateHijri { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string IdExpireDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthCityLabel")]
        public int? BirthCityCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthDestinationENLabel")]
        public string BirthDestination { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthDestinationARLabel")]
        public string BirthDestinationArabic { get; set; }

        public bool CantEdit { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ForeignerUserLabel")]
        public int? ForeignerUserCode { get; set; }

        public List<KeepingModel> Keeping { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmployeeImageLabel")]
        public string EmployeeImage { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MobileLabel")]
        public string Mobile { get; set; }

        /// <summary>
        /// EmailAddress lets null pass, so leaving Email unset is accepted, while a value that is
        /// set but not in email form fails with EmailInvalid. Mobile above has no format check at
        /// all.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmailLabel")]
        [EmailAddress(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string Email { get; set; }

        public string Org4Code { get; set; }

        public string Org5Code { get; set; }

        public string PositionName { get; set; }

        public List<EmployeesExperienceModel> WF_EmployeesExperiences { get; set; }

        /// <summary>
        /// This card block and the residence, entry and visa fields below carry only labels, so
        /// none of them can fail validation in this class. Their Hijri strings have no HijriDate
        /// check.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CardNumberLabel")]
        public string CardNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IssuePlaceLabel")]
        public string IssuePlace { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IssueDateLabel")]
        public DateTime? IssueDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IssueDateHijriLabel")]
        public string IssueDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ExpireDateLabel")]
        public DateTime? ExpireDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ExpireDateHijriLabel")]
        public string ExpireDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HealthInsuranceTypeCodeLabel")]
        public string HealthInsuranceTypeCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceCodeLabel")]
        public int? ResidenceCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceNumberLabel")]
        public string ResidenceNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceJobLabel")]
        public string ResidenceJob { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceSourceLabel")]
        public string ResidenceSource { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceIssueDateLabel")]
        public DateTime? ResidenceIssueDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceIssueDateHijriLabel")]
        public string ResidenceIssueDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceExpireDateLabel")]
        public DateTime? ResidenceExpireDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ResidenceExpireDateHijriLabel")]
        public string ResidenceExpireDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EntryNumberLabel")]
        public string EntryNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EntryPortLabel")]
        public string EntryPort { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EntryDateLabel")]
        public DateTime? EntryDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EntryDateHijriLabel")]
        public string EntryDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "VisaNumberLabel")]
        public string VisaNumber { get; set; }

        /// <summary>
        /// This field and the institution, faculty, bank, manager and office fields that follow are
        /// optional labelled values with no validation rules.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EstablishmentLabel")]
        public int? EstablishmentCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HomeInstitutionLabel")]
        public string HomeInstitution { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DeanNameLabel")]
        public string DeanName { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NumberOfMandateDaysLabel")]
        public int? NumberOfMandateDays { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "FacultyNameLabel")]
        public string FacultyName { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "FacultyNameArLabel")]
        public string FacultyNameAr { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BankCodeLabel")]
        public byte? BankCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DirectManagerCodeLabel")]
        public int? DirectManagerCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "AccountNoLabel")]
        public string AccountNo { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BuildingNoLabel")]
        public string BuildingNo { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "RoomNoLabel")]
        public string RoomNo { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ExtensionNumberLabel")]
        public string ExtensionNumber { get; set; }

        public List<NewHireRequestSignatureModel> NewHireRequestSignatures { get; set; }

        public List<NewHireRequestFilesModel> WF_NewHireRequestFiles { get; set; }

        #endregion -- Columns

        #region -- Constructors

        /// <summary>
        /// Creates an empty list for each of the six collection properties, so a new instance can
        /// be added to or counted without a null check. A setter or binder that later assigns null
        /// replaces the list, and null comes back.
        /// </summary>
        public NewHireRequestModel()
        {
            NewHireRequestCondition = new List<NewHireRequestConditionModel>();
            SalaryDetails = new List<SalaryDetailModel>();
            Keeping = new List<KeepingModel>();
            WF_EmployeesExperiences = new List<EmployeesExperienceModel>();
            NewHireRequestSignatures = new List<NewHireRequestSignatureModel>();
            WF_NewHireRequestFiles = new List<NewHireRequestFilesModel>();
        }

        #endregion -- Constructors

        #region -- Validate

        /// <summary>
        /// Cross-field check run through IValidatableObject. As an iterator it yields nothing
        /// unless the age rule fails, and then it yields one result.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Now.AddYears(-16) keeps today's time of day, so a BirthDate at midnight exactly
            // sixteen years ago is earlier and passes, while midnight of the next day is later and
            // fails. A null BirthDate makes the lifted comparison false, so nothing is yielded and
            // Required handles that case. On 29 February, AddYears lands on 28 February when the
            // target year is not a leap year.
            if (BirthDate > DateTime.Now.AddYears(-16))
            {
                // The member name array ties the message to BirthDate, so the string must match
                // the property name for consumers to place the error with that field.
                yield return new ValidationResult(NewHireRequestRes.BirthDateRange, new[] { "BirthDate" });
            }
        }

        #endregion -- Validate

        /// <summary>
        /// Sits outside the Columns region, and its only use in this class is as the input to
        /// IsInverse below.
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// Read-only and computed on every read: a null or empty SignatureCommentInverse gives
        /// false, and any other text, even a single space, gives true.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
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
}
