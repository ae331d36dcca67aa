/*
 * Holds one job posting: its category, position, contract, work site, gender, hours, experience
 * and salary ranges, posting details, audit fields and references to related records. The
 * constructor fills every collection property with an empty HashSet, so child rows can be added to
 * a new instance without null checks. The single-object references stay null until set. Each code
 * field pairs with one of these references, such as JobCategoryCode with Rec_JobCategory and
 * WorkSiteCode with Rec_WorkSite.
 */
namespace DAL.Recruitment
{
    using System;
    using System.Collections.Generic;
    
    public class Rec_RecruitJob
    {
        /// <summary>
        /// Creating each collection here lets code that builds a new posting call Add on any child
        /// collection straight away. Without one of these lines, that property would be null and
        /// its first Add would throw a NullReferenceException.
        /// </summary>
        public Rec_RecruitJob()
        {
            this.Rec_RecruitJobQuestion = new HashSet<Rec_RecruitJobQuestion>();
            this.Rec_RecruitJobAnswer = new HashSet<Rec_RecruitJobAnswer>();
            this.Rec_RecruitJobStages = new HashSet<Rec_RecruitJobStages>();
            this.Rec_JobOffer = new HashSet<Rec_JobOffer>();
            this.Rec_JobApplyingStages = new HashSet<Rec_JobApplyingStages>();
            this.Rec_RecruitJobOfferParameter = new HashSet<Rec_RecruitJobOfferParameter>();
            this.Rec_RecruitJobCountry = new HashSet<Rec_RecruitJobCountry>();
            this.Rec_RecruitJobOnlineColumn = new HashSet<Rec_RecruitJobOnlineColumn>();
            this.Rec_RecruitJobEducations = new HashSet<Rec_RecruitJobEducations>();
            this.Rec_RecruitJobNationalities = new HashSet<Rec_RecruitJobNationalities>();
            this.Rec_ForeignerJobStages = new HashSet<Rec_ForeignerJobStages>();
            this.Rec_ApplyForJob = new HashSet<Rec_ApplyForJob>();
        }
    
        /// <summary>
        /// Key of the posting; the child types in this namespace point back to it through their own
        /// RecruitJobCode field.
        /// </summary>
        public int RecruitJobCode { get; set; }
        public int JobCategoryCode { get; set; }
        public string PositionCode { get; set; }
        public byte ContractCode { get; set; }
        public int WorkSiteCode { get; set; }
        public byte GenderCode { get; set; }
        public bool OnlineStatus { get; set; }
        /// <summary>
        /// Both hour bounds are nullable, so either end of the range can stay open. The class sets
        /// no order between the minimum and the maximum.
        /// </summary>
        public Nullable<int> MinWorkingHours { get; set; }
        public Nullable<int> MaxWorkingHours { get; set; }
        public byte ConstantJobLocation { get; set; }
        public byte InternalJob { get; set; }
        public Nullable<System.DateTime> LastApplayDate { get; set; }
        public string JobDescription { get; set; }
        public Nullable<int> AvailablePositions { get; set; }
        /// <summary>
        /// FromExperience is required while ToExperience is nullable, so a posting can give a lower
        /// bound with no upper bound.
        /// </summary>
        public int FromExperience { get; set; }
        public Nullable<int> ToExperience { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> JobRoleCode { get; set; }
        public Nullable<int> JobTypeCode { get; set; }
        /// <summary>
        /// Salary bounds are nullable decimals, and Negotiable is a nullable bool, so it can also
        /// be left unset.
        /// </summary>
        public Nullable<decimal> JobSalaryFrom { get; set; }
        public Nullable<decimal> JobSalaryTo { get; set; }
        public Nullable<bool> Negotiable { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// Creation and modification dates are each kept twice, as a DateTime and as a separate
        /// Hijri string. The class does not keep the two in step.
        /// </summary>
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public int Status { get; set; }
        public Nullable<int> NewEmployeesRequestCode { get; set; }
        public Nullable<byte> GeneralTypeCode { get; set; }
        public bool ShowConditionJob { get; set; }
        public string UserCodeResponsibleEvaluation { get; set; }
        public bool IgnoreEducationStatus { get; set; }
        public string JobDescriptionEn { get; set; }
    
        /// <summary>
        /// Position is reached through PositionCode, a string key, while the other references here
        /// use numeric codes.
        /// </summary>
        public virtual Position Position { get; set; }
        public virtual Rec_JobCategory Rec_JobCategory { get; set; }
        public virtual Rec_WorkSite Rec_WorkSite { get; set; }
        public virtual ICollection<Rec_RecruitJobQuestion> Rec_RecruitJobQuestion { get; set; }
        public virtual Contract Contract { get; set; }
        public virtual ICollection<Rec_RecruitJobAnswer> Rec_RecruitJobAnswer { get; set; }
        public virtual ICollection<Rec_RecruitJobStages> Rec_RecruitJobStages { get; set; }
        public virtual ICollection<Rec_JobOffer> Rec_JobOffer { get; set; }
        public virtual ICollection<Rec_JobApplyingStages> Rec_JobApplyingStages { get; set; }
        public virtual ICollection<Rec_RecruitJobOfferParameter> Rec_RecruitJobOfferParameter { get; set; }
        public virtual Rec_JobRole Rec_JobRole { get; set; }
        public virtual Rec_JobType Rec_JobType { get; set; }
        public virtual ICollection<Rec_RecruitJobCountry> Rec_RecruitJobCountry { get; set; }
        public virtual ICollection<Rec_RecruitJobOnlineColumn> Rec_RecruitJobOnlineColumn { get; set; }
        public virtual ICollection<Rec_RecruitJobEducations> Rec_RecruitJobEducations { get; set; }
        public virtual ICollection<Rec_RecruitJobNationalities> Rec_RecruitJobNationalities { get; set; }
        public virtual ICollection<Rec_ForeignerJobStages> Rec_ForeignerJobStages { get; set; }
        public virtual ICollection<Rec_ApplyForJob> Rec_ApplyForJob { get; set; }
    }
}
