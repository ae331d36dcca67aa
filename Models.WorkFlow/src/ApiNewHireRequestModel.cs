/*
 * Maps one new-hire request onto the dbo.WF_NewHireRequest table and validates it. The request
 * holds personal, organisational, contract, salary, insurance, identity, residence and travel
 * data, together with approval and signature state and several child lists. Validation runs in two
 * layers: data-annotation attributes check single properties (Required, Range, MaxLength,
 * EmailAddress, HijriDate), and the Validate method adds an age check on BirthDate. Most Gregorian
 * dates have a Hijri string beside them, but only some of those strings carry a format check.
 * Labels and error texts are looked up by key in the NewHireRequestRes, WFCommonRes and
 * ValidationMessageRes resource classes. The constructor fills every list except
 * WF_NewHireRequestFiles, and IsInverse is recomputed from SignatureCommentInverse on each read.
 */
using Models.Base;
using Models.BasicData;
using Models.WorkFlow;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
   /// <summary>
   /// Binds the class to the WF_NewHireRequest table in the dbo schema and names NewHireRequestCode
   /// as its key column, so renaming either property or table has to be matched in the database.
   /// </summary>
   [Table("WF_NewHireRequest", Schema = "dbo")]
   [PrimaryKey("NewHireRequestCode")]
    public class ApiNewHireRequestModel:IValidatableObject, IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can exist with no key value at all; this is the column the
        /// PrimaryKey attribute names.
        /// </summary>
        public int? NewHireRequestCode { get; set; } 

        /// <summary>
        /// An int always has a value, so Required never rejects it; the Range is what fails the
        /// default 0. A TrackCode of 0 gives TrackCodeRequired, and 1 or more passes.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; } 

        /// <summary>
        /// Plain byte with no validation; it defaults to 0 when not supplied.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; } 

        public int? CancelRequestNumber { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; } 

        /// <summary>
        /// DisplayFormat with ApplyFormatInEditMode renders the date as year-month-day in edit
        /// fields as well as read-only views, so an input bound to it receives an ISO-style string.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; } 

        /// <summary>
        /// Free text beside CreationDate with no HijriDate or Required check, so any string or null
        /// is accepted.
        /// </summary>
        public string CreationDateHijri { get; set; } 

        public bool? Closed { get; set; } 

        /// <summary>
        /// Label comes from the shared WFCommonRes class rather than NewHireRequestRes; the other
        /// WFCommonRes labels below follow the same lookup.
        /// </summary>
        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "Type")]
        public byte MainType { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; } 

        /// <summary>
        /// The HR approver, date and comment are all optional here; only HRApproval itself is
        /// non-nullable and defaults to 0.
        /// </summary>
        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; } 

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalDate")]
        public DateTime? HRApprovalDate { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; } 

        public string HRApprovalDateHijri { get; set; } 

        /// <summary>
        /// Nullable audit fields, unlike CreatedBy and CreationDate, which always hold a value.
        /// </summary>
        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "ModifiedBy")]
        public int? ModifiedBy { get; set; } 

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "ModificationDate")]
        public DateTime? ModificationDate { get; set; } 

        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Two checks with two messages: null fails Required with EmployeeCodeRequired, while 0 or
        /// a negative number passes Required and then fails Range with EmployeeCodeRange.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeCodeRange")]
        public int? EmployeeCode { get; set; } 

        /// <summary>
        /// Null or empty fails Required; a 151-character name fails MaxLength with
        /// NameExceededMaxLength, and 150 characters pass.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; } 

        /// <summary>
        /// Same rules as Name, applied to the Arabic form with its own messages.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Required only catches null. The minimum-age rule lives in Validate, which compares this
        /// value with the current local time.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BirthDateRequired")]
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// Both Required and the HijriDate format check apply, so the Hijri birth date must be
        /// present and well-formed, unlike several Hijri strings further down.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BirthDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string BirthDateHijri { get; set; }

        /// <summary>
        /// A byte cannot be null, so Range(1, 255) is what rejects the unset value 0 with
        /// NationalityRequired; the same pattern holds for MaritalCode and GenderCode below.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NationalityLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NationalityRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NationalityRequired")]
        public byte NationalityCode { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MaritalLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MaritalRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MaritalRequired")]
        public byte MaritalCode { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "GenderLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GenderRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GenderRequired")]
        public byte GenderCode { get; set; } 

        /// <summary>
        /// Optional; no attribute, so null and any byte pass.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LocationLabel")]
        public byte? LocationCode { get; set; } 

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default, so a blank division
        /// code fails with DivisionRequired.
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
        /// Range(0, 255) covers every byte value, so for this nullable byte only Required can fail,
        /// and only when the value is null; 0 is accepted.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LevelLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LevelRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LevelRequired")]
        public byte? LevelCode { get; set; } 

        /// <summary>
        /// Unlike LevelCode, the range starts at 1, so both null and 0 fail with
        /// GeneralTypeRequired.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "GeneralTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GeneralTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "GeneralTypeRequired")]
        public byte? GeneralTypeCode { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HRStatusLabel")]
        public int? HRStatusCode { get; set; } 

        /// <summary>
        /// Range ignores null and 0 to 255 is the full byte range, so every possible value,
        /// including null, passes.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "SecurityLevelLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "SecurityLevelRange")]
        public byte? SecurityLevel { get; set; } 

        /// <summary>
        /// As with LevelCode, only null fails; the same holds for VacationCalcCode below.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CurrencyLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        public byte? CurrencyCode { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "VacationCalcLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "VacationCalcRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "VacationCalcRequired")]
        public byte? VacationCalcCode { get; set; } 

        /// <summary>
        /// Null fails Required and 0 fails Range, both reported as ContractRequired.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ContractLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractRequired")]
        public byte? ContractCode { get; set; } 

        /// <summary>
        /// Labelled and messaged as the joining date in the resources although the property is
        /// HiringDate.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "JoiningDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "JoiningDateRequired")]
        public DateTime? HiringDate { get; set; } 

        /// <summary>
        /// Must be present and in Hijri format, like BirthDateHijri.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "JoiningDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string HiringDateHijri { get; set; } 

        /// <summary>
        /// Optional date; its Hijri string below has a format check but no Required.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ProbationEndDateLabel")]
        public DateTime? ProbationEndDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string ProbationEndDateHijri { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ContractDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractDateRequired")]
        public DateTime? ContractDate { get; set; } 

        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ContractDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string ContractDateHijri { get; set; } 

        /// <summary>
        /// Optional contract end; the Hijri string after it has no check at all.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ContractEndDateLabel")]
        public DateTime? ContractEndDate { get; set; } 

        public string ContractEndDateHijri { get; set; } 

        /// <summary>
        /// Range with double bounds converts the decimal to double before comparing, so 0.5 fails
        /// and 1 passes. 999999999.999 is the largest accepted value; null fails Required.
        /// TotalSalaryLocal below follows the same rules.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TotalSalaryLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryRequired")]
        [Range(1, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryRequired")]
        public decimal? TotalSalary { get; set; } 

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "TotalSalaryLocalLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryLocalRequired")]
        [Range(1, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "TotalSalaryLocalRequired")]
        public decimal? TotalSalaryLocal { get; set; }

        /// <summary>
        /// Child lists created empty by the constructor, so code can add to them without a null
        /// check unless a caller or deserializer replaces them with null.
        /// </summary>
        public List<SalaryDetailModel> SalaryDetails { get; set; }
        public List<NewHireRequestConditionModel> NewHireRequestCondition { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsuranceLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceRequired")]
        public byte? InsuranceCode { get; set; } 

        /// <summary>
        /// No Required, so null passes; a supplied 0 or negative value fails Range with
        /// InsurerRequired.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsurerLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsurerRequired")]
        public int? InsurerCode { get; set; } 

        /// <summary>
        /// Null or blank fails Required; more than 50 characters fails MaxLength.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsuranceNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceNumberRequired")]
        [MaxLength(50, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceNumberExceededMaxLength")]
        public string InsuranceNumber { get; set; } 

        /// <summary>
        /// The Gregorian insurance date is required, while its Hijri string below is only
        /// format-checked.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InsuranceDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "InsuranceDateRequired")]
        public DateTime? InsuranceDate { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string InsuranceDateHijri { get; set; } 

        /// <summary>
        /// Contribution and limit amounts are all optional: null passes, negatives fail, and 0 up
        /// to 999999999.999 is accepted. Each has its own message key; the same applies to the
        /// seven properties that follow.
        /// </summary>
        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeBasicRequired")]
        public decimal? EmployeeBasic { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CompanyBasicRequired")]
        public decimal? CompanyBasic { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeVariableRequired")]
        public decimal? EmployeeVariable { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CompanyVariableRequired")]
        public decimal? CompanyVariable { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "EmployeeTotalRequired")]
        public decimal? EmployeeTotal { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "CompanyTotalRequired")]
        public decimal? CompanyTotal { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "BasicMaxLimitRequired")]
        public decimal? BasicMaxLimit { get; set; } 

        [Range(0, 999999999.999d, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "VariableMaxLimitRequired")]
        public decimal? VariableMaxLimit { get; set; }

        
        /// <summary>
        /// No Display or validation attributes on these: approval flags, names and signature values
        /// carried with the request. HaveAnyApproval and SignatureApprove default to false and 0.
        /// </summary>
        public bool HaveAnyApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public string TrackName { get; set; }        
        /// <summary>
        /// Non-nullable, so it is 0 whenever no signature code is set.
        /// </summary>
        public int NewHireRequestSignatureCode { get; set; }
        public string SignatureComment { get; set; }       
        public byte SignatureApprove { get; set; }

        /// <summary>
        /// Labelled from the passport resource keys although the property names say ID.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIDTypeLabel")]
        public byte? IDTypeCode { get; set; }


        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportCityLabel")]
        public int? IDCityCode { get; set; }

        /// <summary>
        /// Null or blank passport number fails; the issuing place texts below are optional.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PassportNumberRequired")]
        public string PassportNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIssueFromARLabel")]
        public string PassportIssueFromAR { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIssueFromENLabel")]
        public string PassportIssueFromEN { get; set; }

        /// <summary>
        /// Both passport dates are required as Gregorian values; their Hijri strings are
        /// format-checked only.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportIssueDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PassportIssueDateRequired")]
        public DateTime? PassportIssueDate { get; set; } 


        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string PassportIssueDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PassportExpireDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PassportExpireDateRequired")]
        public DateTime? PassportExpireDate { get; set; } 


        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string PassportExpireDateHijri { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "PoliceStationLabel")]
        public string IDPoliceStation { get; set; }

        /// <summary>
        /// Ticket counts have no range, so negative numbers pass validation.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "AdultCountlabel")]
        public int? AirTicketAdultCount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ChildCountlabel")]
        public int? AirTicketChildCount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "InfantCountlabel")]
        public int? AirTicketInfantCount { get; set; }

        /// <summary>
        /// Optional codes without range checks, so any int, including 0, passes.
        /// </summary>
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
        /// Double rather than decimal, unlike the salary and insurance amounts, and without any
        /// range check.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HousingAmountlabel")]
        public Double? HousingAmount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EducationAllowanceAmountlabel")]
        public Double? EducationAllowanceAmount { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NoEligibleDependentlabel")]
        public int? NoEligibleDependent { get; set; }

        /// <summary>
        /// Non-nullable bool, so a missing value reads as false.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "OvertimeEligibilitylabel")]
        public bool OvertimeEligibility { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DestinationAirlineCodelabel")]
        public int? DestinationAirlineCode { get; set; }
        /// <summary>
        /// Unlabelled strings with no validation.
        /// </summary>
        public string UserPendingName { get; set; }
        public string FileName { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DoneBylabel")]
        public string DoneBy { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ReferenceStatusCodelabel")]
        public int? ReferenceStatusCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ReferenceChecklabel")]
        public bool ReferenceCheck { get; set; }

        /// <summary>
        /// Required only catches null on this int?; there is no Range, so 0 is accepted.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Religionlabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "ReligionRequired")]
        public int? ReligionCode { get; set; }

        /// <summary>
        /// Required strings reject null, empty and whitespace-only values; CurrentAddressAr and
        /// IDAddress below behave the same.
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
        /// The four Cube properties are all required; the dates fail only when null and the strings
        /// also fail when blank.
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
        /// Military city and dates are optional; only MilitaryCode further down is required.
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

        /// <summary>
        /// Optional date with no Hijri companion.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "StandbyExpireDateLabel")]
        public DateTime? StandbyExpireDate { get; set; }

        /// <summary>
        /// Nullable byte with Required and no Range: null fails with MilitaryCodeRequired, while 0
        /// is accepted.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MilitaryLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "MilitaryCodeRequired")]
        public byte? MilitaryCode { get; set; }
        /// <summary>
        /// Unlabelled flag with no validation; defaults to false.
        /// </summary>
        public bool TrackCanceledExist { get; set; }

        /// <summary>
        /// Null or blank ID number fails; both issuing place texts below are optional.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDNumberRequired")]
        public string IdNumber { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IdIssueFromENLabel")]
        public string IdIssueFrom { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IdIssueFromARLabe")]
        public string IdIssueFromArabic { get; set; }

        /// <summary>
        /// Message key IDIssueDateLRequired is used as written, so the resource must define exactly
        /// that name.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDIssueDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDIssueDateLRequired")]
        public DateTime? IdIssueDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "IDExpireDateLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "IDExpireDateRequired")]
        public DateTime? IdExpireDate { get; set; }

        /// <summary>
        /// Format-checked only, so these Hijri strings may be null when their Gregorian dates are
        /// set.
        /// </summary>
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string IdIssueDateHijri { get; set; }

        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string IdExpireDateHijri { get; set; }
        /// <summary>
        /// Birth place fields are optional and unchecked.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthCityLabel")]
        public int? BirthCityCode { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthDestinationENLabel")]
        public string BirthDestination { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BirthDestinationARLabel")]
        public string BirthDestinationArabic { get; set; }

        /// <summary>
        /// Unlabelled flag with no validation; defaults to false.
        /// </summary>
        public bool CantEdit { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "ForeignerUserLabel")]
        public int? ForeignerUserCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmployeeImageLabel")]
        public string EmployeeImage { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "MobileLabel")]
        public string Mobile { get; set; }

        /// <summary>
        /// EmailAddressAttribute treats null as valid, so Email stays optional; a non-null value
        /// must pass the attribute's format check, or EmailInvalid is reported.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EmailLabel")]
        [EmailAddress(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Models.Base.Resources.ValidationMessageRes.EmailInvalid))]
        public string Email { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so reading it without a null check works
        /// unless a caller assigns null.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "CommentLabel")]
        public string Comment { get; set; } = string.Empty;

        /// <summary>
        /// Unlabelled organisation and position strings with no validation.
        /// </summary>
        public string Org4Code { get; set; }
        public string Org5Code { get; set; }
        public string PositionName { get; set; }

        /// <summary>
        /// Card, residence and entry data are optional and unchecked. Their Hijri strings have no
        /// HijriDate attribute, so any text is accepted there.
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

        /// <summary>
        /// A string code, unlike most other codes here, which are numeric.
        /// </summary>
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
        /// Optional, with no range check.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "EstablishmentLabel")]
        public int? EstablishmentCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "HomeInstitutionLabel")]
        public string HomeInstitution { get; set; }

        /// <summary>
        /// Optional free text and counts; NumberOfMandateDays accepts negative values.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "DeanNameLabel")]
        public string DeanName { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NumberOfMandateDaysLabel")]
        public int? NumberOfMandateDays { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "FacultyNameLabel")]
        public string FacultyName { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "FacultyNameArLabel")]
        public string FacultyNameAr { get; set; }

        /// <summary>
        /// Bank details are optional: the byte and int codes accept null, and the strings carry no
        /// format or length check.
        /// </summary>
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

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "BankIBanNumberLabel")]
        public string BankIBanNumber { get; set; }

        /// <summary>
        /// Unlabelled optional identifier.
        /// </summary>
        public int? BranchId { get; set; }

        /// <summary>
        /// Non-nullable bool; defaults to false.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NewHireOnboardingLabel")]
        public bool NewHireOnboarding { get; set; }


        /// <summary>
        /// Kept separately from EmployeeCode, which is the validated, required value; this one has
        /// no attributes.
        /// </summary>
        public int? ActuallyEmployeeCode { get; set; }
        /// <summary>
        /// String without validation, next to the EmployeeImage string above.
        /// </summary>
        public string EmployeeImageFilebase64 { get; set; }
        
        /// <summary>
        /// NewHireRequestSignatures and Keeping are created empty by the constructor, and so is
        /// WF_EmployeesExperiences.
        /// </summary>
        public List<NewHireRequestSignatureModel> NewHireRequestSignatures { get; set; }
        public List<KeepingModel> Keeping { get; set; }
        public List<EmployeesExperienceModel> WF_EmployeesExperiences { get; set; }
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned and callers must check
        /// for null before enumerating it.
        /// </summary>
        public List<ApiNewHireRequestFilesModel> WF_NewHireRequestFiles { get; set; }

        /// <summary>
        /// Prepares five of the six lists so that a new instance can collect conditions, salary
        /// lines, keeping entries, experiences and signatures straight away.
        /// </summary>
        public ApiNewHireRequestModel()
        {
            NewHireRequestCondition = new List<NewHireRequestConditionModel>();
            SalaryDetails = new List<SalaryDetailModel>();
            Keeping = new List<KeepingModel>();
            WF_EmployeesExperiences = new List<EmployeesExperienceModel>();
            NewHireRequestSignatures = new List<NewHireRequestSignatureModel>();
        }

        /// <summary>
        /// Cross-field rule run after the attributes by a validator that honours
        /// IValidatableObject. It yields either nothing or one result, so an empty sequence means
        /// the age rule passed.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // The cutoff is the current local date and time minus 16 years. A birth date 15 years
            // and 11 months back is later than the cutoff and fails; one 17 years back passes. A
            // null BirthDate makes the lifted comparison false, so no result is yielded and
            // Required reports the null instead.
            if (BirthDate > DateTime.Now.AddYears(-16))
            {
                // Naming BirthDate as the member lets model-state consumers attach BirthDateRange
                // to that field rather than to the whole object.
                yield return new ValidationResult(NewHireRequestRes.BirthDateRange, new[] { nameof(BirthDate) });
            }
        }

        /// <summary>
        /// Plain text whose presence drives IsInverse; it has no validation of its own.
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// Getter only, computed on each read and never stored, so setting SignatureCommentInverse
        /// is the only way to change it.
        /// </summary>
        public bool IsInverse { get {
                // Null and empty both give false; a string of spaces is neither, so it gives true.
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                   return false;
                }
                return true;
            } }
    }
}
