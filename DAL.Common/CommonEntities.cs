namespace DAL.Common
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Database-first context of the common (payroll) database: the model comes from the
    /// CommonModel .csdl/.ssdl/.msl resources of this assembly.
    /// </summary>
    public partial class CommonEntities : DbContext
    {
        public CommonEntities(string connectionString)
            : base(string.Format("metadata=res://DAL.Common;provider=System.Data.SqlClient;provider connection string='{0}'", connectionString))
        {
        }

        public CommonEntities()
            : base("name=CommonEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<SkillsType> SkillsTypes { get; set; }
        public virtual DbSet<Section> Sections { get; set; }
        public virtual DbSet<Contract> Contracts { get; set; }
        public virtual DbSet<Positions> Positions { get; set; }
        public virtual DbSet<City> Cities1 { get; set; }
        public virtual DbSet<EmployeesSkill> EmployeesSkills { get; set; }
        public virtual DbSet<Nationality> Nationalities { get; set; }
        public virtual DbSet<SecurityUserSection> SecurityUserSections { get; set; }
        public virtual DbSet<SecurityUserEmployee> SecurityUserEmployees { get; set; }
        public virtual DbSet<ExchangeRate> ExchangeRates { get; set; }
        public virtual DbSet<PaySlipPrivilege> PaySlipPrivileges { get; set; }
        public virtual DbSet<PaySlipPrivilegeLevel> PaySlipPrivilegeLevels { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<SecurityUserDetail> SecurityUserDetails { get; set; }
        public virtual DbSet<SecurityGroupDetail> SecurityGroupDetails { get; set; }
        public virtual DbSet<TermsAndCondition> TermsAndConditions { get; set; }
        public virtual DbSet<UsersTermsAndCondition> UsersTermsAndConditions { get; set; }
        public virtual DbSet<Currencies> Currencies { get; set; }
        public virtual DbSet<EmailTemplate> EmailTemplates { get; set; }
        public virtual DbSet<AuditAction> AuditActions { get; set; }
        public virtual DbSet<SystemMenu> SystemMenus { get; set; }
        public virtual DbSet<CompanyRegulation> CompanyRegulations { get; set; }
        public virtual DbSet<ConfigParameter> ConfigParameters { get; set; }
        public virtual DbSet<SecurityUserLocation> SecurityUserLocations { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<Level> Levels { get; set; }
        public virtual DbSet<EmailTemplateType> EmailTemplateTypes { get; set; }
        public virtual DbSet<ConditionCategory> ConditionCategories { get; set; }
        public virtual DbSet<SqlInterfaceHistory> SqlInterfaceHistories { get; set; }
        public virtual DbSet<SystemMenuModule> SystemMenuModules { get; set; }
        public virtual DbSet<Department> Departments { get; set; }
        public virtual DbSet<Location> Locations { get; set; }
        public virtual DbSet<SecurityPrivilege> SecurityPrivileges { get; set; }
        public virtual DbSet<SecurityPrivilegeAction> SecurityPrivilegeActions { get; set; }
        public virtual DbSet<Condition> Conditions { get; set; }
        public virtual DbSet<Parameter> Parameters { get; set; }
        public virtual DbSet<ParameterReport> ParameterReports { get; set; }
        public virtual DbSet<PositionCondition> PositionConditions { get; set; }
        public virtual DbSet<CategoryTask> CategoryTask { get; set; }
        public virtual DbSet<Task> Tasks { get; set; }
        public virtual DbSet<EmailTemplateLevel> EmailTemplateLevels { get; set; }
        public virtual DbSet<Event> Events { get; set; }
        public virtual DbSet<SecurityUserEmailNotification> SecurityUserEmailNotification { get; set; }
        public virtual DbSet<DefaultPagesForParentMenu> DefaultPagesForParentMenu { get; set; }
        public virtual DbSet<MobileDevice> MobileDevices { get; set; }
        public virtual DbSet<UserType> UserTypes { get; set; }
        public virtual DbSet<EventSection> EventSections { get; set; }
        public virtual DbSet<EventEmployee> EventEmployees { get; set; }
        public virtual DbSet<SystemLanguage> SystemLanguages { get; set; }
        public virtual DbSet<PasswordPolicy> PasswordPolicies { get; set; }
        public virtual DbSet<Reports> Reports { get; set; }
        public virtual DbSet<AppModule> AppModules { get; set; }
        public virtual DbSet<DepartmentsGroup> DepartmentsGroups { get; set; }
        public virtual DbSet<SecurityGroup> SecurityGroups { get; set; }
        public virtual DbSet<News> News { get; set; }
        public virtual DbSet<SecurityUserForgotPassword> SecurityUserForgotPasswords { get; set; }
        public virtual DbSet<SecurityLoginLog> SecurityLoginLogs { get; set; }
        public virtual DbSet<LabelsName> LabelsNames { get; set; }
        public virtual DbSet<ReportsExceptCountry> ReportsExceptCountries { get; set; }
        public virtual DbSet<ReportsAppModule> ReportsAppModules { get; set; }
        public virtual DbSet<ReportsClient> ReportsClients { get; set; }
        public virtual DbSet<ReportsFormula> ReportsFormulas { get; set; }
        public virtual DbSet<ReportSecurityGroup> ReportSecurityGroups { get; set; }
        public virtual DbSet<ReportSecurityUser> ReportSecurityUsers { get; set; }
        public virtual DbSet<SecUserGeneralType> SecUserGeneralTypes { get; set; }
        public virtual DbSet<SecurityUserBranch> SecurityUserBranches { get; set; }
        public virtual DbSet<AC_SecurityGroupExportAuthority> AC_SecurityGroupExportAuthority { get; set; }
        public virtual DbSet<AC_SecurityGroupLevel> AC_SecurityGroupLevel { get; set; }
        public virtual DbSet<AC_SecurityGroupTransType> AC_SecurityGroupTransType { get; set; }
        public virtual DbSet<SecurityGrouplevel> SecurityGrouplevels { get; set; }
        public virtual DbSet<SecurityGroupGeneralType> SecurityGroupGeneralTypes { get; set; }
        public virtual DbSet<ReportCountry> ReportCountries { get; set; }
        public virtual DbSet<CandidacyType> CandidacyTypes { get; set; }
        public virtual DbSet<CandidacyTypeDetail> CandidacyTypeDetails { get; set; }
        public virtual DbSet<CandidacyTypePenalty> CandidacyTypePenalties { get; set; }
        public virtual DbSet<UserEmployeeOrganization> UserEmployeeOrganizations { get; set; }
        public virtual DbSet<CandidatesTypes> CandidatesTypes { get; set; }
        public virtual DbSet<PenaltyCategory> PenaltyCategories { get; set; }
        public virtual DbSet<ReportsGroup> ReportsGroups { get; set; }
        public virtual DbSet<LookupTable> LookupTables { get; set; }
        public virtual DbSet<QualityStandard> QualityStandards { get; set; }
        public virtual DbSet<SectionsGroup> SectionsGroups { get; set; }
        public virtual DbSet<Notification> Notifications { get; set; }
        public virtual DbSet<ReportVariableFormula> ReportVariableFormulas { get; set; }
        public virtual DbSet<NotificationUser> NotificationUsers { get; set; }
        public virtual DbSet<ReportSortTable> ReportSortTables { get; set; }
        public virtual DbSet<ReportGroupTable> ReportGroupTables { get; set; }
        public virtual DbSet<ReportGroupColumn> ReportGroupColumns { get; set; }
        public virtual DbSet<MobileNotificationTemplate> MobileNotificationTemplates { get; set; }
        public virtual DbSet<MobileNotificationType> MobileNotificationTypes { get; set; }
        public virtual DbSet<Division> Divisions { get; set; }
        public virtual DbSet<RelativeType> RelativeTypes { get; set; }
        public virtual DbSet<EmployeeCandidacy> EmployeeCandidacies { get; set; }
        public virtual DbSet<CandidacySetup> CandidacySetups { get; set; }
        public virtual DbSet<EmployeeCandidacyQuality> EmployeeCandidacyQualities { get; set; }
        public virtual DbSet<VotingCandidate> VotingCandidates { get; set; }
        public virtual DbSet<ConfigurationUpdate> ConfigurationUpdates { get; set; }
        public virtual DbSet<ConsolidatedReport> ConsolidatedReports { get; set; }
        public virtual DbSet<CandidacySetupMonth> CandidacySetupMonths { get; set; }
        public virtual DbSet<Project> Projects { get; set; }
        public virtual DbSet<DivisionsGroup> DivisionsGroups { get; set; }
        public virtual DbSet<SecurityUserAuthority> SecurityUserAuthorities { get; set; }
        public virtual DbSet<Orientation> Orientations { get; set; }
        public virtual DbSet<PenaltiesList> PenaltiesLists { get; set; }
        public virtual DbSet<Penalty> Penalties { get; set; }
        public virtual DbSet<OrientationsFilesSubtitle> OrientationsFilesSubtitles { get; set; }
        public virtual DbSet<PaySlipNotification> PaySlipNotifications { get; set; }
        public virtual DbSet<City> Cities { get; set; }
        public virtual DbSet<EducationStatus> EducationStatus { get; set; }
        public virtual DbSet<EmployeeFiltering> EmployeeFilterings { get; set; }
        public virtual DbSet<Basis> Basis { get; set; }
        public virtual DbSet<OrientationFile> OrientationFiles { get; set; }
        public virtual DbSet<EmployeOrientation> EmployeOrientations { get; set; }
        public virtual DbSet<OrientationsQuestion> OrientationsQuestions { get; set; }
        public virtual DbSet<ConfigCategory> ConfigCategories { get; set; }
        public virtual DbSet<ProjectContract> ProjectContracts { get; set; }
        public virtual DbSet<Bank> Banks { get; set; }
        public virtual DbSet<MaritalStatus> MaritalStatus { get; set; }
        public virtual DbSet<Military> Militaries { get; set; }
        public virtual DbSet<ConfigLookup> ConfigLookups { get; set; }
        public virtual DbSet<FieldsDataSource> FieldsDataSources { get; set; }
        public virtual DbSet<Religion> Religion { get; set; }
        public virtual DbSet<TimeSheet> TimeSheets { get; set; }
        public virtual DbSet<Grade> Grades { get; set; }
        public virtual DbSet<CloseAttendance> CloseAttendances { get; set; }
        public virtual DbSet<CloseAttendanceDetail> CloseAttendanceDetails { get; set; }
        public virtual DbSet<GeneralType> GeneralTypes { get; set; }
        public virtual DbSet<HRStatus> HRStatus { get; set; }
        public virtual DbSet<UserModifyAttendance> UserModifyAttendances { get; set; }
        public virtual DbSet<VacationCalculationWay> VacationCalculationWays { get; set; }
        public virtual DbSet<IDType> IDTypes { get; set; }
        public virtual DbSet<TaskFile> TaskFiles { get; set; }
        public virtual DbSet<Rec_QuestionTemplate> Rec_QuestionTemplate { get; set; }
        public virtual DbSet<CurrenciesRate> CurrenciesRates { get; set; }
        public virtual DbSet<InsuranceType> InsuranceTypes { get; set; }
        public virtual DbSet<Insurer> Insurer { get; set; }
        public virtual DbSet<ResignationReason> ResignationReasons { get; set; }
        public virtual DbSet<PromotionReason> PromotionReasons { get; set; }
        public virtual DbSet<WF_SetUpType> WF_SetUpType { get; set; }
        public virtual DbSet<Course> Courses { get; set; }
        public virtual DbSet<MappingResource> MappingResources { get; set; }
        public virtual DbSet<OrientationQuestionAnswer> OrientationQuestionAnswers { get; set; }
        public virtual DbSet<Rec_MultiChoiceAnswer> Rec_MultiChoiceAnswer { get; set; }
        public virtual DbSet<Rec_RatingAnswer> Rec_RatingAnswer { get; set; }
        public virtual DbSet<Rec_RankingAnswer> Rec_RankingAnswer { get; set; }
        public virtual DbSet<ForeignerUser> ForeignerUsers { get; set; }
        public virtual DbSet<PositionsGroup> PositionsGroups { get; set; }
        public virtual DbSet<Org4> Org4 { get; set; }
        public virtual DbSet<Org5> Org5 { get; set; }
        public virtual DbSet<Org6> Org6 { get; set; }
        public virtual DbSet<Org7> Org7 { get; set; }
        public virtual DbSet<Org8> Org8 { get; set; }
        public virtual DbSet<Org9> Org9 { get; set; }
        public virtual DbSet<AC_Authority> AC_Authority { get; set; }
        public virtual DbSet<AC_AuthorityDelegation> AC_AuthorityDelegation { get; set; }
        public virtual DbSet<Companies> Companies { get; set; }
        public virtual DbSet<SecurityUserFavoriteMenu> SecurityUserFavoriteMenus { get; set; }
        public virtual DbSet<EmployeesExtend> EmployeesExtend { get; set; }
        public virtual DbSet<Rec_QuestionType> Rec_QuestionType { get; set; }
        public virtual DbSet<AC_SecurityUserExportAuthority> AC_SecurityUserExportAuthority { get; set; }
        public virtual DbSet<EmployeeMobileAppData> EmployeeMobileAppDatas { get; set; }
    }
}
