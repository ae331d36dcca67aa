/*
 * Describes a recruit job mapped to Rec_RecruitJob. It holds validation rules for the job form,
 * display names looked up from RecruitJobRes, name fields for the chosen codes, and audit fields.
 * It also holds lists of child records such as stages, questions, offer parameters, countries,
 * online columns, educations and nationalities. Validation works in pairs: Required catches a
 * missing value on nullable or string fields, and Range with the same message catches a zero code
 * on non-nullable ones. The constructor creates most of the child lists, so callers can add to
 * them at once.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJob", Schema = "dbo")]
    [PrimaryKey("RecruitJobCode")]
    public class RecruitJobModel : IAuditModel
    {
        /// <summary>
        /// Nullable primary key; null means no code has been set yet.
        /// </summary>
        public int? RecruitJobCode { get; set; }
        /// <summary>
        /// A non-nullable int always passes Required, so the Range starting at 1 is what rejects an
        /// unset code. A value of 0 fails and shows the JobCategoryRequired message.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "JobCategoryLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "JobCategoryRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "JobCategoryRequired")]
        public int JobCategoryCode { get; set; }
        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only text, because
        /// AllowEmptyStrings is left false.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "PositionLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "PositionRequired")]
        public string PositionCode { get; set; }
        /// <summary>
        /// Nullable, so Required rejects null and Range rejects 0 or a negative value; both report
        /// LevelRequired.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "LevelLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "LevelRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "LevelRequired")]
        public int? JobRoleCode { get; set; }

        /// <summary>
        /// Stored as a byte, so Range 1 to 255 only excludes 0, which is the default when nothing
        /// is chosen.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "ContractLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "ContractRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "ContractRequired")]
        public byte ContractCode { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "WorkSiteLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "WorkSiteRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "WorkSiteRequired")]
        public int WorkSiteCode { get; set; }

        /// <summary>
        /// Only Required is applied here, and it never fails on a byte, so a GenderCode of 0 passes
        /// validation.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "GenderLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "GenderRequired")]
        public byte GenderCode { get; set; }
        [Display(ResourceType = typeof(RecruitJobRes), Name = "OnlineStatusLabel")]
        public bool OnlineStatus { get; set; }
        [Display(ResourceType = typeof(RecruitJobRes), Name = "ShowConditionJobLabel")]
        public bool ShowConditionJob { get; set; }

        /// <summary>
        /// Works like JobRoleCode: null fails Required and 0 fails Range, both with
        /// FullDayWorkRequired.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "FullDayWorkLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "FullDayWorkRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "FullDayWorkRequired")]
        public int? JobTypeCode { get; set; }

        /// <summary>
        /// The minimum and maximum working hours have no validation attributes, and either may be
        /// null.
        /// </summary>
        public int? MinWorkingHours { get; set; }

        public int? MaxWorkingHours { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "ConstantJobLocationLabel")]
        public byte ConstantJobLocation { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "InternalJobLabel")]
        public byte InternalJob { get; set; }

        /// <summary>
        /// Required rejects a null date. DisplayFormat renders the value as four-digit year, month
        /// and day joined by hyphens, in edit fields as well as in displays.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "LastApplayDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "LastApplayDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? LastApplayDate { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "JobDescriptionLabel")]
        public string JobDescription { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "JobDescriptionEnLable")]
        public string JobDescriptionEn { get; set; }

        /// <summary>
        /// Two messages apply here: null fails Required with AvailablePositionsRequired, and 0 or a
        /// negative count fails Range with AvailablePositionsRange.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "AvailablePositionsLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "AvailablePositionsRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "AvailablePositionsRange")]
        public int? AvailablePositions { get; set; }


        /// <summary>
        /// The range starts at 0, so zero years of experience is allowed, unlike ToExperience,
        /// whose range starts at 1.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "FromExperienceLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "FromExperienceRequired")]
        [Range(0, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "FromNumberRange")]
        public int? FromExperience { get; set; }

        /// <summary>
        /// There is no Required, so a null ToExperience passes Range. GreaterNumber refers to
        /// FromExperience by name as a string, so renaming that property means updating this
        /// argument too.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "ToExperienceLabel")]
        [GreaterNumber(EarlierNumberField = "FromExperience", ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "ToNumberGreaterThanFromNumber")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitJobRes), ErrorMessageResourceName = "ToNumberRange")]
        public int? ToExperience { get; set; }
        public bool IsActive { get; set; }

        public bool ShowLastApplayDate { get; set; }

        /// <summary>
        /// The salary bounds are nullable decimals with no validation; only JobSalaryFrom has a
        /// display name.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "JobSalaryLabel")]
        public decimal? JobSalaryFrom { get; set; }
        public decimal? JobSalaryTo { get; set; }
        [Display(ResourceType = typeof(RecruitJobRes), Name = "NegotiableLabel")]
        public bool Negotiable { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "AttachmentLabel")]
        public string FilePath { get; set; }

        public bool IgnoreEducationStatus { get; set; }
        /// <summary>
        /// Responsible users are held both as this string and as the integer list
        /// UserCodeResponsibleEvaluationList, and nothing in this model keeps the two in step.
        /// </summary>
        public string UserCodeResponsibleEvaluation { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public string JobCategoryName { get; set; }
        public string PositionName { get; set; }
        public string WorkSiteName { get; set; }
        public string ContractName { get; set; }
        public string JobRoleName { get; set; }
        public string JobTypeName { get; set; }
        /// <summary>
        /// The audit columns are declared on the model itself, whereas the lookup models in this
        /// namespace inherit them from Audit.
        /// </summary>
        public DateTime? CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? CreatedBy { get; set; }

        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public string EducationName { get; set; }
        public int Status { get; set; }
        public int? NewEmployeesRequestCode { get; set; }
        /// <summary>
        /// Binary content kept alongside FilePath; neither one has a length limit here.
        /// </summary>
        public byte[] Content { get; set; }        
        public string EncryptedJobCode { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "JobRequirementsArLabel")]
        public string JobRequirementsAr { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "JobRequirementsENLabel")]
        public string JobRequirementsEn { get; set; }

        public List<PersonalInterviewStagesModel> PersonalInterviewStages { get; set; }
        public List<RecruitJobStagesModel> RecruitJobStages { get; set; }
        public List<RecruitJobQuestionModel> RecruitJobQuestions { get; set; }
        public List<RecruitJobOfferParameterModel> RecruitJobOfferParameters { get; set; }
        public List<RecruitJobCountryModel> RecruitJobCountries { get; set; }
        public List<RecruitJobOnlineColumnModel> RecruitJobOnlineColumn { get; set; }
        public List<int> UserCodeResponsibleEvaluationList { get; set; }
        public List<RecruitJobBranchModel> RecruitJobBranchs { get; set; }
        public List<RecruitJobEducationModel> RecruitJobEducations { get; set; }  
        public List<RecruitJobNationalityModel> RecruitJobNationalities { get; set; }  
        /// <summary>
        /// Creates eight of the ten child lists. UserCodeResponsibleEvaluationList and
        /// RecruitJobBranchs are left null, so code that adds to them must create them first.
        /// </summary>
        public RecruitJobModel()
        {
            PersonalInterviewStages = new List<PersonalInterviewStagesModel>();
            RecruitJobStages = new List<RecruitJobStagesModel>();
            RecruitJobQuestions = new List<RecruitJobQuestionModel>();
            RecruitJobOfferParameters = new List<RecruitJobOfferParameterModel>();
            RecruitJobCountries = new List<RecruitJobCountryModel>();
            RecruitJobOnlineColumn = new List<RecruitJobOnlineColumnModel>();
            RecruitJobEducations = new List<RecruitJobEducationModel>();
            RecruitJobNationalities = new List<RecruitJobNationalityModel>();
        }

    }
}
