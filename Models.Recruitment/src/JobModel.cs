/*
 * Maps a position row with a string key, required English and Arabic names capped at 150
 * characters, and many optional settings for pay, budget, headcount, chart display and required
 * certificates. It implements IAuditModel but, unlike the question template models, does not
 * inherit Audit. Only the two names carry validation attributes, so every other field passes
 * validation whatever its value.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Positions", Schema = "dbo")]
    [PrimaryKey("PositionCode")]
    public class JobModel : IAuditModel
    {
        /// <summary>
        /// The key is a string with no validation attributes, so nothing here requires it or limits
        /// its length.
        /// </summary>
        public string PositionCode { get; set; }

        [Display(ResourceType = typeof(JobRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(JobRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Nullable columns from here on use null for an unset value, and no attribute checks their
        /// ranges or how they relate, such as MinimumSalary against MaximumSalary or Actual against
        /// Budget.
        /// </summary>
        public byte? LevelCode { get; set; }

        public double? AverageSalary { get; set; }

        public bool? HealthCertificate { get; set; }

        [Display(ResourceType = typeof(JobRes), Name = "JobRequirementsArLabel")]
        public string JobRequirementsAr { get; set; }

        [Display(ResourceType = typeof(JobRes), Name = "JobRequirementsENLabel")]
        public string JobRequirementsEn { get; set; }

        public byte? GuestCode { get; set; }

        public short? Budget { get; set; }

        public short? Actual { get; set; }

        public short? GradeCode { get; set; }

        public bool? Closed { get; set; }

        public double? MaximumSalary { get; set; }

        public double? MinimumSalary { get; set; }

        public int? Extra { get; set; }

        public bool? CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }

        public double? AutomaticRaiseAmount { get; set; }

        public bool? IsFirstPosition { get; set; }

        /// <summary>
        /// A string like PositionCode, with no attribute tying it to an existing position.
        /// </summary>
        public string UpperPosition { get; set; }

        public bool? InFirstSlide { get; set; }

        public bool? IsDifferent { get; set; }

        public bool? HiddenInChart { get; set; }

        public bool? HideEmployees { get; set; }

        public bool? SubPosition { get; set; }

        public int? Shape { get; set; }

        public bool? DrivingLicenceRequired { get; set; }

        public bool? MarineCertificateRequired { get; set; }

        public bool? RescueCertificateRequired { get; set; }

        public int? ShowEmployeeMax { get; set; }

        public double? BudgetLocal { get; set; }

        public double? BudgetForeigner { get; set; }

        public double? ActualLocal { get; set; }

        public double? ActualForeigner { get; set; }

        public int? EnglishLanguageGradeCode { get; set; }

        public string WDName { get; set; }

        public string PerformanceFormType { get; set; }

        public double? AutomaticRaiseTotalLessThan { get; set; }

        /// <summary>
        /// Declared virtual, and no constructor creates the list, so it stays null until a caller
        /// or loader assigns it.
        /// </summary>
        public virtual List<PositionCourseModel> PositionCourses { get; set; }

        public int? JobCategoryCode { get; set; }

        /// <summary>
        /// A category name carried beside JobCategoryCode, with no attribute linking the two.
        /// </summary>
        public string JobCategoryName { get; set; }

        public int? MappingCode { get; set; }

        /// <summary>
        /// for job offers handling 
        /// </summary>
        public bool IsAppliedForJob { get; set; }

        /// <summary>
        /// Like IsAppliedForJob, a non-nullable flag with no attribute, so it is false unless set.
        /// </summary>
        public bool IsExists { get; set; }

        public string JobDescriptionFileName { get; set; }

        public int? PositionGroupCode { get; set; }

        public string CentralCode { get; set; }
    }
}
