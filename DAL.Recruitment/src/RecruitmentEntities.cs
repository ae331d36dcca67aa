/*
 * Exposes the recruitment database through an Entity Framework 6 context whose model comes from
 * compiled mapping metadata rather than Code First, with one DbSet per mapped entity type. Callers
 * create a context with either constructor, query or add entities through the sets, and persist
 * with SaveChanges, which RecruitmentUoW wraps. The connection-string constructor turns off lazy
 * loading and automatic change detection, so code using it must load related data explicitly and
 * mark modified entities itself.
 */
namespace DAL.Recruitment
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using Models.Recruitment;
    using Models.Dashboard;
    using Models.Common;
    using DALTATOWeb.Helper;

    /// <summary>
    /// Each instance keeps its own change tracker, so entities loaded by one instance are not seen
    /// by another.
    /// </summary>
    public class RecruitmentEntities : DbContext
    {

        /// <summary>
        /// Builds an EntityClient connection string: the model metadata is read from resources in
        /// the DAL.Recruitment assembly, the provider is System.Data.SqlClient, and the database
        /// connection is read from AppBranchProperties.BranchAppConnection when the context is
        /// constructed. The single quotes keep the semicolons inside that value from being read as
        /// separators of the outer string.
        /// </summary>
        public RecruitmentEntities(string connectionString)
            : base("metadata=res://DAL.Recruitment;provider=System.Data.SqlClient;provider connection string='" + AppBranchProperties.BranchAppConnection + "'")
        {
            // With lazy loading off, a navigation property holds only what this context has
            // already loaded, so related rows need Include or an explicit Load.
            this.Configuration.LazyLoadingEnabled = false;
            // With change detection off, SaveChanges does not scan tracked entities for edited
            // properties, so an edit is saved only if its entry state is set to Modified or
            // DetectChanges is called first; Add, Remove and Attach still set states directly.
            this.Configuration.AutoDetectChangesEnabled = false;
        }

        /// <summary>
        /// Reads the connection string named RecruitmentEntities from the application configuration
        /// file and keeps EF's default lazy loading and change detection, unlike the other
        /// constructor.
        /// </summary>
        public RecruitmentEntities()
            : base("name=RecruitmentEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model is defined by the mapping metadata, so EF must not build one by
            // convention; this runs only when the context is opened without that metadata, and the
            // exception stops it there.
            throw new UnintentionalCodeFirstException();
        }
        #region Recriutment database

        /// <summary>
        /// DbContext assigns each DbSet property with a public setter when the context is
        /// constructed, so these need no initialisation.
        /// </summary>
        public virtual DbSet<Position> Positions { get; set; }



        public virtual DbSet<Rec_CompanyDomain> Rec_CompanyDomain { get; set; }
        public virtual DbSet<Rec_CompanySize> Rec_CompanySize { get; set; }
        public virtual DbSet<Rec_JobCategory> Rec_JobCategory { get; set; }


        public virtual DbSet<Rec_VisaStatus> Rec_VisaStatus { get; set; }

        public virtual DbSet<Location> Locations { get; set; }
        public virtual DbSet<City> Cities { get; set; }
        public virtual DbSet<Country> Countries { get; set; }



        public virtual DbSet<Rec_WorkSite> Rec_WorkSite { get; set; }


        /// <summary>
        /// Answer sets come in pairs: each of closed, date-range, multi-choice and numeric-range
        /// answers here has a Rec_Recruit-prefixed counterpart further down, and the rating and
        /// ranking pairs sit at the end.
        /// </summary>
        public virtual DbSet<Rec_ClosedAnswer> Rec_ClosedAnswer { get; set; }
        public virtual DbSet<Rec_DateRangeAnswer> Rec_DateRangeAnswer { get; set; }
        public virtual DbSet<Rec_MultiChoiceAnswer> Rec_MultiChoiceAnswer { get; set; }
        public virtual DbSet<Rec_NumRangeAnswer> Rec_NumRangeAnswer { get; set; }
        public virtual DbSet<Rec_QuestionTemplate> Rec_QuestionTemplate { get; set; }
        public virtual DbSet<Rec_QuestionType> Rec_QuestionType { get; set; }

        public virtual DbSet<Rec_ContactType> Rec_ContactType { get; set; }
        public virtual DbSet<Rec_RecruitJob> Rec_RecruitJob { get; set; }
        public virtual DbSet<Rec_RecruitJobQuestion> Rec_RecruitJobQuestion { get; set; }


        public virtual DbSet<Rec_SkillLevel> Rec_SkillLevel { get; set; }



        /// <summary>
        /// The property name EducationStatus1 differs from its entity type, so queries must use the
        /// name as declared.
        /// </summary>
        public virtual DbSet<EducationStatus> EducationStatus1 { get; set; }
        public virtual DbSet<Level> Levels { get; set; }
        public virtual DbSet<Contract> Contracts { get; set; }

        public virtual DbSet<Rec_RecruitEmployeeContact> Rec_RecruitEmployeeContact { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeSkill> Rec_RecruitEmployeeSkill { get; set; }
        public virtual DbSet<Grade> Grades { get; set; }
        public virtual DbSet<Rec_RecruitJobAnswer> Rec_RecruitJobAnswer { get; set; }


        public virtual DbSet<ForeignerUser> ForeignerUsers { get; set; }



        public virtual DbSet<Military> Militaries { get; set; }
        public virtual DbSet<Nationality> Nationalities { get; set; }
        public virtual DbSet<Rec_RecruitJobStages> Rec_RecruitJobStages { get; set; }
        public virtual DbSet<Rec_PersonalInterviewStages> Rec_PersonalInterviewStages { get; set; }



        public virtual DbSet<Rec_JobOffer> Rec_JobOffer { get; set; }
        public virtual DbSet<ForeignerAuditAction> ForeignerAuditActions { get; set; }
        public virtual DbSet<Rec_JobApplyingStageDetail> Rec_JobApplyingStageDetail { get; set; }
        public virtual DbSet<Rec_JobApplyingStages> Rec_JobApplyingStages { get; set; }
        public virtual DbSet<Rec_JobOfferDetail> Rec_JobOfferDetail { get; set; }
        public virtual DbSet<Rec_RecruitJobOfferParameter> Rec_RecruitJobOfferParameter { get; set; }
        public virtual DbSet<AuditData> AuditDatas { get; set; }


        public virtual DbSet<Rec_JobRole> Rec_JobRole { get; set; }
        public virtual DbSet<Rec_JobType> Rec_JobType { get; set; }
        public virtual DbSet<Rec_HirinigDetails> Rec_HirinigDetails { get; set; }
        public virtual DbSet<Rec_ReasonsRejectHiring> Rec_ReasonsRejectHiring { get; set; }

        public virtual DbSet<Rec_EvaluationParameter> Rec_EvaluationParameter { get; set; }
        public virtual DbSet<Rec_EvaluationInterviewStage> Rec_EvaluationInterviewStage { get; set; }
        public virtual DbSet<Rec_JobApplyingStageEvaluation> Rec_JobApplyingStageEvaluation { get; set; }


        public virtual DbSet<Rec_JobOfferParameter> Rec_JobOfferParameter { get; set; }

        public virtual DbSet<Rec_JobOfferParameterGroup> Rec_JobOfferParameterGroup { get; set; }
        public virtual DbSet<Rec_RecruitJobCountry> Rec_RecruitJobCountry { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeUndeclaredPosition> Rec_RecruitEmployeeUndeclaredPosition { get; set; }
        public virtual DbSet<Rec_Endorsement> Rec_Endorsement { get; set; }

        public virtual DbSet<Rec_ParameterType> Rec_ParameterType { get; set; }
        public virtual DbSet<Rec_EvaluationParameterChoice> Rec_EvaluationParameterChoice { get; set; }
        public virtual DbSet<Rec_RecruitJobOnlineColumn> Rec_RecruitJobOnlineColumn { get; set; }

        public virtual DbSet<Rec_RecruitJobEducations> Rec_RecruitJobEducations { get; set; }
        public virtual DbSet<Rec_RecruitJobNationalities> Rec_RecruitJobNationalities { get; set; }

        public virtual DbSet<Rec_RecruitRequiredFiles> Rec_RecruitRequiredFiles { get; set; }
        public virtual DbSet<Rec_HirinigRequiredFiles> Rec_HirinigRequiredFiles { get; set; }
        public virtual DbSet<Rec_JobApplyingStageFiles> Rec_JobApplyingStageFiles { get; set; }

        public virtual DbSet<Rec_QuestionTemplatePositions> Rec_QuestionTemplatePositions { get; set; }
        public virtual DbSet<Rec_RecruitClosedAnswer> Rec_RecruitClosedAnswer { get; set; }
        public virtual DbSet<Rec_RecruitDateRangeAnswer> Rec_RecruitDateRangeAnswer { get; set; }
        public virtual DbSet<Rec_RecruitMultiChoiceAnswer> Rec_RecruitMultiChoiceAnswer { get; set; }
        public virtual DbSet<Rec_RecruitNumRangeAnswer> Rec_RecruitNumRangeAnswer { get; set; }
        public virtual DbSet<Rec_ForeignerJobStages> Rec_ForeignerJobStages { get; set; }




        public virtual DbSet<Rec_ApplyForJob> Rec_ApplyForJob { get; set; }
        public virtual DbSet<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeCertificate> Rec_RecruitEmployeeCertificate { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeEducation> Rec_RecruitEmployeeEducation { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeExperiance> Rec_RecruitEmployeeExperiance { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeReference> Rec_RecruitEmployeeReference { get; set; }
        public virtual DbSet<Rec_RecruitEmployeeTraining> Rec_RecruitEmployeeTraining { get; set; }
        public virtual DbSet<Rec_ShowOnlineRecruitColumn> Rec_ShowOnlineRecruitColumn { get; set; }
        /// <summary>
        /// This set holds MaritalStatu entities; the type name lacks the final letter that the
        /// property name keeps.
        /// </summary>
        public virtual DbSet<MaritalStatu> MaritalStatus { get; set; }
        public virtual DbSet<Rec_RatingAnswer> Rec_RatingAnswer { get; set; }
        public virtual DbSet<Rec_RecruitRatingAnswer> Rec_RecruitRatingAnswer { get; set; }
        public virtual DbSet<Rec_RankingAnswer> Rec_RankingAnswer { get; set; }
        public virtual DbSet<Rec_RecruitRankingAnswer> Rec_RecruitRankingAnswer { get; set; }



        #endregion

    }
}
