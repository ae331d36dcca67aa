/*
 * Builds one AutoMapper mapper for each recruitment record pair, converting between the
 * Models.Recruitment view models and the data-layer entities in both directions. The static
 * constructor creates every mapper, each from its own MapperConfiguration, so a map registered in
 * one block can only be used through that block's field. In the model-to-entity direction most
 * blocks ignore navigation properties, so mapping a model writes the record's own members and
 * leaves related entities alone. The entity-to-model direction, added with ReverseMap, flattens or
 * projects related entities into display fields. Callers pick the field for the pair they need and
 * call Map on it.
 */
using AutoMapper;
using DAL.Common;
using DAL.Dashboard;
using DAL.Recruitment.Reports;
using Models.Recruitment;
using System.Linq;
using Models.Recruitment.Dashboard;
using Models.Common;
using Models.Dashboard;

namespace DAL.Recruitment
{
    /// <summary>
    /// Holds all mappers as static state, so every caller in the process shares the same mapper
    /// instances rather than building configurations per call.
    /// </summary>
    public static class RecruitmentAutoMapperConfig
    {
        /// <summary>
        /// One field for each mapped pair. The runtime runs the static constructor before the first
        /// access to any of them, so code outside the class never reads one before it is built.
        /// </summary>
        public static IMapper MapperForJobApplyingStageDetail, MapperForJobApplyingStageEvaluation, MapperForEvaluationInterviewStage, MapperForHirinigDetails, MapperForRejectHiring,
                 MapperForVisaStatus, MapperForJobCategory, MapperForJob, MapperForWorkSite, MapperForCompanyDomain, MapperForCompanySize, MapperForQuestionTemplate, MapperForRecruitJob, MapperForRecruitJobEducation, MapperForRecruitJobNationality, MapperForRecruitJobOnlineColumn,
                 MapperForShowOnlineRecruitColumn, MapperForRecruitJobCountry, MapperForRecruitJobQuestion, MapperForRecruitEmployee, MapperForRecruitEmployeeContact, MapperForRecruitEmployeeExperiance, MapperForRecruitEmployeeEducation, MapperForRecruitEmployeeSkill, MapperForRecruitEmployeeReference,
                 MapperForRecruitEmployeeTraining, MapperForRecruitEmployeeCertificate, MapperForRecruitEmployeeUndeclaredPosition, MapperForJobQuestionAnswer, MapperForApplyForJob, MapperForRecruitJobStages, MapperForPersonalInterviewStages, MapperForJobApplyingStages, MapperForJobOffer,
                 MapperForJobOfferParameter, MapperForJobOfferDetail, MapperForRecruitJobOfferParameter, MapperForJobRole, MapperForJobType, MapperForEvaluationParameter, MapperForJobOfferParameterGroup, MapperForParameterType, MapperForEvaluationParameterChoice, MapperForRecruitRequiredFile,
                 MapperForJobApplyingStageFiles, MapperForHirinigRequiredFiles, MapperForQuestionTemplatePositions, MapperForRecruitClosedAnswer, MapperForRecruitMultiChoiceAnswer, MapperForRecruitDateRangeAnswer, MapperForRecruitNumRangeAnswer, MapperForRecruitRatingAnswer,
                 MapperForForeignerJobStages;

        /// <summary>
        /// Builds the configurations one after another. If any CreateMap or ForMember call throws
        /// here, the runtime wraps it in a TypeInitializationException, and the class, with every
        /// mapper in it, stays unusable for the rest of the process.
        /// </summary>
        static RecruitmentAutoMapperConfig()
        {
            // Stage-detail mapper. In AutoMapper, ForMember calls made before ReverseMap configure
            // model-to-entity, and calls made after it configure entity-to-model. The same split
            // applies to every block below.
            MapperForJobApplyingStageDetail = new Mapper(new MapperConfiguration(cfg =>
            {

                // Writing ignores both navigations, so Map(model, existingEntity) keeps the
                // entity's loaded stage and evaluation. Reading derives two fields from the single
                // ApplyingStageMethod column. ApplyingStageMethodID gets the raw number.
                // ApplyingStageMethodName casts that number to Enums.ApplyingStageMethod and takes
                // its display name. A stored 2 therefore gives ID 2 and the display name of the
                // enum member whose value is 2. The evaluation, files, schedule list, UpdateType
                // and IsDeleted are left at model defaults.
                cfg.CreateMap<JobApplyingStageDetailModel, Rec_JobApplyingStageDetail>()
                    .ForMember(t => t.Rec_JobApplyingStages, f => f.Ignore())
                    .ForMember(t => t.Rec_JobApplyingStageEvaluation, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.JobApplyingStageEvaluation, f => f.Ignore())
                    .ForMember(t => t.Id, f => f.MapFrom(r => r.ID))
                    .ForMember(t => t.ApplyingStageMethodID, f => f.MapFrom(r => r.ApplyingStageMethod))
                    .ForMember(t => t.ApplyingStageMethodName, f => f.MapFrom(r => Enums.GetDisplayName((Enums.ApplyingStageMethod)r.ApplyingStageMethod)))
                    .ForMember(t => t.JobApplyingStageFiles, f => f.Ignore())
                    .ForMember(t => t.InterviewScheduleList, f => f.Ignore())
                    .ForMember(t => t.UpdateType, f=> f.Ignore())
                    .ForMember(t => t.IsDeleted, f=> f.Ignore());

            }).CreateMapper());


            // Evaluation mapper used on its own. Its configuration holds no stage or parameter
            // maps.
            MapperForJobApplyingStageEvaluation = new Mapper(new MapperConfiguration(cfg =>
            {
                // Both parent navigations are ignored on write. Reading sets ID from ID
                // explicitly; all other members match by name.
                cfg.CreateMap<JobApplyingStageEvaluationModel, Rec_JobApplyingStageEvaluation>()
                   .ForMember(t => t.Rec_EvaluationInterviewStage, f => f.Ignore())
                   .ForMember(t => t.Rec_JobApplyingStageDetail, f => f.Ignore())

                   .ReverseMap()
                   .ForMember(t => t.ID, f => f.MapFrom(r => r.ID));

            }).CreateMapper());

            // Interview-stage evaluation mapper. It links an evaluation parameter, a personal
            // interview stage and an applying-stage evaluation.
            MapperForEvaluationInterviewStage = new Mapper(new MapperConfiguration(cfg =>
            {
                // All three navigations are ignored on write, so only the link record's own
                // members are copied. The plain ReverseMap fills the model purely by name
                // matching.
                cfg.CreateMap<EvaluationInterviewStageModel, Rec_EvaluationInterviewStage>()
                  .ForMember(t => t.Rec_EvaluationParameter, f => f.Ignore())
                  .ForMember(t => t.Rec_PersonalInterviewStages, f => f.Ignore())
                  .ForMember(t => t.Rec_JobApplyingStageEvaluation, f => f.Ignore())

                  .ReverseMap();

            }).CreateMapper());

            // Hiring-details mapper. The same pair is registered again, one way only, inside the
            // MapperForApplyForJob configuration.
            MapperForHirinigDetails = new Mapper(new MapperConfiguration(cfg =>
            {
                // On write, the rejection reasons, the application and the required-files
                // collection are ignored, so existing related rows on a loaded entity stay as they
                // are. Reading sets ID explicitly.
                cfg.CreateMap<HirinigDetailsModel, Rec_HirinigDetails>()
                   .ForMember(t => t.Rec_ReasonsRejectHiring, f => f.Ignore())
                   .ForMember(t => t.Rec_ApplyForJob, f => f.Ignore())
                   .ForMember(t => t.Rec_HirinigRequiredFiles, f => f.Ignore())

                   .ReverseMap()
                   .ForMember(t => t.ID, f => f.MapFrom(r => r.ID));

            }).CreateMapper());

            // Rejection-reason mapper.
            MapperForRejectHiring = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the back-reference to hiring details is ignored on write. The reverse has
                // no overrides, so every model member comes from a same-named entity member.
                cfg.CreateMap<RejectHiringModel, Rec_ReasonsRejectHiring>()
                   .ForMember(t => t.Rec_HirinigDetails, f => f.Ignore())

                   .ReverseMap();

            }).CreateMapper());

            // Visa-status lookup mapper.
            MapperForVisaStatus = new Mapper(new MapperConfiguration(cfg =>
            {
                // The employees collection is ignored on write, so mapping a status never touches
                // which employees reference it.
                cfg.CreateMap<VisaStatusModel, Rec_VisaStatus>()
                  .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                  .ReverseMap();


            }).CreateMapper());

            // Job-category lookup mapper.
            MapperForJobCategory = new Mapper(new MapperConfiguration(cfg =>
            {
                // Position and the jobs collection are ignored on write, so only the category's
                // own members are copied.
                cfg.CreateMap<JobCategoryModel, Rec_JobCategory>()
                  .ForMember(t => t.Position, f => f.Ignore())
                  .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())

                  .ReverseMap();


            }).CreateMapper());

            // Maps the Position entity to JobModel, not a Rec_ entity, yet it sits with the
            // recruitment mappers.
            MapperForJob = new Mapper(new MapperConfiguration(cfg =>
            {

                // On write, every recruitment-side navigation of Position is ignored. Reading
                // fills the lowercase model member name from Name and
                // CompaingRecPositionCourseModel from Rec_RecruitPositionCourse. HadActiveRequest
                // and HadSelectionBefore get no value from the entity.
                cfg.CreateMap<JobModel, Position>()
                  .ForMember(t => t.Rec_JobCategory, f => f.Ignore())
                  .ForMember(t => t.Rec_RecruitEmployeeExperiance, f => f.Ignore())
                  .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                  .ForMember(t => t.Rec_RecruitEmployeeUndeclaredPosition, f => f.Ignore())
                  .ForMember(t => t.Rec_QuestionTemplatePositions, f => f.Ignore())

                  .ReverseMap()
                  .ForMember(t => t.name, f => f.MapFrom(r => r.Name))
                  .ForMember(t => t.HadActiveRequest, f => f.Ignore())
                  .ForMember(t => t.CompaingRecPositionCourseModel, f => f.MapFrom(r => r.Rec_RecruitPositionCourse))
                  .ForMember(t => t.HadSelectionBefore, f => f.Ignore());


            }).CreateMapper());

            // Work-site mapper.
            MapperForWorkSite = new Mapper(new MapperConfiguration(cfg =>
            {
                // Location, Country, City and jobs are ignored on write, so the site's own members
                // are copied without replacing loaded related entities. Reading builds
                // CountryModel and CityModel from the Country and City navigations. Those
                // navigations must be loaded for the models to carry data.
                cfg.CreateMap<WorkSiteModel, Rec_WorkSite>()
                  .ForMember(t => t.Location, f => f.Ignore())
                  .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                  .ForMember(t => t.Country, f => f.Ignore())
                  .ForMember(t => t.City, f => f.Ignore())

                  .ReverseMap()
                  .ForMember(t => t.CountryModel, f => f.MapFrom(r => r.Country))
                  .ForMember(t => t.CityModel, f => f.MapFrom(r => r.City));

            }).CreateMapper());

            // Company-domain lookup mapper.
            MapperForCompanyDomain = new Mapper(new MapperConfiguration(cfg =>
            {
                // The experience collection is ignored on write; reading matches every member by
                // name.
                cfg.CreateMap<CompanyDomainModel, Rec_CompanyDomain>()
                  .ForMember(t => t.Rec_RecruitEmployeeExperiance, f => f.Ignore())

                  .ReverseMap();


            }).CreateMapper());

            // Company-size lookup mapper.
            MapperForCompanySize = new Mapper(new MapperConfiguration(cfg =>
            {
                // The experience collection is ignored on write. Reading maps Size from Size
                // explicitly, the same result name matching would give.
                cfg.CreateMap<CompanySizeModel, Rec_CompanySize>()
                    .ForMember(t => t.Rec_RecruitEmployeeExperiance, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.Size, f => f.MapFrom(r => r.Size));

            }).CreateMapper());

            // Question-template mapper. Writing a template leaves every answer collection, job
            // link, job answer and question type untouched, so answers are saved through their own
            // mappers.
            MapperForQuestionTemplate = new Mapper(new MapperConfiguration(cfg =>
            {
                // Reading maps the multi-choice, rating and ranking answer collections into model
                // lists. Three fields are projected from Rec_RecruitJobQuestion, one entry per
                // job-question row, and duplicates are kept. If the template is used by three job
                // questions with JobIDs 4, 4 and 9, SurveysIDs is 4, 4, 9. SurveyTemplates and
                // SurveyCategories each get three models, with IDs 4, 4 and 9. HasChilds and
                // AcceptType get no value.
                cfg.CreateMap<QuestionTemplateModel, Rec_QuestionTemplate>()
                    .ForMember(t => t.Rec_ClosedAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_DateRangeAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_MultiChoiceAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_NumRangeAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_RatingAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_RankingAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_QuestionType, f => f.Ignore())

                    .ReverseMap()

                    .ForMember(t => t.Name, f => f.MapFrom(r => r.Name))
                    .ForMember(t => t.MultiChoiceAnswers, f => f.MapFrom(r => r.Rec_MultiChoiceAnswer))
                    .ForMember(t => t.IsActive, f => f.MapFrom(r => r.IsActive))
                    .ForMember(t => t.RatingAnswers, f => f.MapFrom(r => r.Rec_RatingAnswer))
                    .ForMember(t => t.RankingAnswers, f => f.MapFrom(r => r.Rec_RankingAnswer))
                    .ForMember(t => t.HasChilds, f => f.Ignore())
                    .ForMember(t => t.AcceptType, f => f.Ignore())
                    .ForMember(t => t.SurveyTemplates, f => f.MapFrom(r => r.Rec_RecruitJobQuestion.Select(x => new QuestionTemplateSurveyModel { ID = x.JobID })))// عشان يعرض كم سرفي لكل كويستشن 
                    .ForMember(t => t.SurveyCategories, f => f.MapFrom(r => r.Rec_RecruitJobQuestion.Select(x => new QuestionTemplateSurveyCategoryModel { ID = x.JobID })))//عشان اجيب الكاتجوريز 
                    .ForMember(t => t.SurveysIDs, f => f.MapFrom(r => r.Rec_RecruitJobQuestion.Select(x => x.JobID))); //جيب كل سرفي عملوا استخدام للكويستوبن
            }).CreateMapper());

            // Recruit-job mapper. On write, every navigation listed below is ignored, so mapping a
            // model onto a loaded job changes only the job's own columns; stages, questions,
            // offers, columns, educations, nationalities and countries are saved elsewhere.
            MapperForRecruitJob = new Mapper(new MapperConfiguration(cfg =>
            {
                // Reading turns StartDate, EndDate and NoOfPositions into strings: null gives an
                // empty string, otherwise the value's ToString() text, so 5 positions becomes "5".
                // PersonalStageModels and RecruitJobStagesModels are both filled from the same
                // Rec_RecruitJobStages. Online columns and branches are sorted by ascending ID
                // before mapping, so IDs 7, 3, 5 come out as 3, 5, 7. IteratorId is the ID as
                // text, so 42 becomes "42". CertificateName, BranchIDs, JobAttachment,
                // RequestNature and AcceptType get no value.
                cfg.CreateMap<RecruitJobModel, Rec_RecruitJob>()

                    .ForMember(t => t.Rec_JobType, f => f.Ignore())
                    .ForMember(t => t.Position, f => f.Ignore())
                    .ForMember(t => t.Rec_JobCategory, f => f.Ignore())
                    .ForMember(t => t.Rec_WorkSite, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobAnswer, f => f.Ignore())
                    .ForMember(t => t.Rec_JobApplyingStages, f => f.Ignore())
                    .ForMember(t => t.Rec_ApplyForJob, f => f.Ignore())
                    .ForMember(t => t.Contract, f => f.Ignore())
                    .ForMember(t => t.Rec_JobRole, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobStages, f => f.Ignore())
                    .ForMember(t => t.Rec_JobOffer, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobOfferParameter, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobOnlineColumn, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobEducations, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobNationalities, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobCountry, f => f.Ignore())
                    .ForMember(t => t.Rec_ForeignerJobStages, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.StartDate, f => f.MapFrom(r => r.StartDate != null ? r.StartDate.ToString() : string.Empty))
                    .ForMember(t => t.EndDate, f => f.MapFrom(r => r.EndDate != null ? r.EndDate.ToString() : string.Empty))
                    .ForMember(t => t.NoOfPositions, f => f.MapFrom(r => r.NoOfPositions != null ? r.NoOfPositions.ToString() : string.Empty))
                    .ForMember(t => t.CertificateName, f => f.Ignore())
                    .ForMember(t => t.CertificateName2, f => f.Ignore())
                    .ForMember(t => t.PersonalStageModels, f => f.MapFrom(r => r.Rec_RecruitJobStages))
                    .ForMember(t => t.RecruitJobStagesModels, f => f.MapFrom(r => r.Rec_RecruitJobStages))
                    .ForMember(t => t.RecruitJobOfferParameterModels, f => f.MapFrom(r => r.Rec_RecruitJobOfferParameter))
                    .ForMember(t => t.RecruitJobQuestionModels, f => f.MapFrom(r => r.Rec_RecruitJobQuestion))
                    .ForMember(t => t.RecruitJobCountryModels, f => f.MapFrom(r => r.Rec_RecruitJobCountry))
                    .ForMember(t => t.JobAttachmentExtensionName, f => f.Ignore())
                    .ForMember(t => t.RecruitJobOnlineColumnModels, f => f.MapFrom(r => r.Rec_RecruitJobOnlineColumn.OrderBy(x => x.ID).ToList()))
                    .ForMember(t => t.BranchIDs, f => f.Ignore())
                    .ForMember(t => t.RecruitJobBranchModels, f => f.MapFrom(r => r.Rec_RecruitJobBranches.OrderBy(x => x.ID).ToList()))
                    .ForMember(t => t.RecruitJobEducationModels, f => f.MapFrom(r => r.Rec_RecruitJobEducations))
                    .ForMember(t => t.RecruitJobNationalityModels, f => f.MapFrom(r => r.Rec_RecruitJobNationalities))
                    .ForMember(t => t.JobAttachment, f => f.Ignore())
                    .ForMember(t => t.RequestNature, f => f.Ignore())
                    .ForMember(t => t.AttachmentExtensionName, f => f.MapFrom(r => r.AttachmentExtensionName))
                    .ForMember(t => t.JobAttachmentExtensionName, f => f.MapFrom(r => r.AttachmentExtensionName))
                    .ForMember(t => t.IsAutomatic, f => f.MapFrom(r => r.IsAutomatic))
                    .ForMember(t => t.AcceptType, f => f.Ignore())
                    .ForMember(t => t.IteratorId, f => f.MapFrom(r => r.ID.ToString()));


            }).CreateMapper());

            // Job-education requirement mapper.
            MapperForRecruitJobEducation = new Mapper(new MapperConfiguration(cfg =>
            {
                // The education status and job navigations are ignored on write. Reading leaves
                // UsedCount unset, since the entity has nothing to count it from.
                cfg.CreateMap<RecruitJobEducationModel, Rec_RecruitJobEducations>()
                    .ForMember(t => t.EducationStatus, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.UsedCount, f => f.Ignore());

            }).CreateMapper());

            // Job-nationality requirement mapper.
            MapperForRecruitJobNationality = new Mapper(new MapperConfiguration(cfg =>
            {
                // The nationality and job navigations are ignored on write; reading matches by
                // name.
                cfg.CreateMap<RecruitJobNationalityModel, Rec_RecruitJobNationalities>()
                    .ForMember(t => t.Nationality, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())

                    .ReverseMap();

            }).CreateMapper());


            // Mapper for a job's online application columns.
            MapperForRecruitJobOnlineColumn = new Mapper(new MapperConfiguration(cfg =>
            {
                // The column definition and the job navigations are ignored on write. Reading
                // leaves IsMinMax and Name unset, so a caller needing the column's name must take
                // it from the column definition separately.
                cfg.CreateMap<RecruitJobOnlineColumnModel, Rec_RecruitJobOnlineColumn>()
                    .ForMember(t => t.Rec_ShowOnlineRecruitColumn, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.IsMinMax, f => f.Ignore())
                    .ForMember(t => t.Name, f => f.Ignore());

            }).CreateMapper());

            // Mapper for the definitions of columns that can be shown online.
            MapperForShowOnlineRecruitColumn = new Mapper(new MapperConfiguration(cfg =>
            {
                // The per-job column collection is ignored on write, so mapping a definition never
                // changes which jobs use it.
                cfg.CreateMap<ShowOnlineRecruitColumnModel, Rec_ShowOnlineRecruitColumn>()
                     .ForMember(t => t.Rec_RecruitJobOnlineColumn, f => f.Ignore())


                     .ReverseMap();

            }).CreateMapper());


            // Job-country mapper.
            MapperForRecruitJobCountry = new Mapper(new MapperConfiguration(cfg =>
            {

                // The country and job navigations are ignored on write; the reverse is plain name
                // matching.
                cfg.CreateMap<RecruitJobCountryModel, Rec_RecruitJobCountry>()
                    .ForMember(t => t.Country, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ReverseMap();
            }).CreateMapper());

            // Job-question mapper. Unlike most blocks, the write direction maps child data instead
            // of ignoring it.
            MapperForRecruitJobQuestion = new Mapper(new MapperConfiguration(cfg =>
            {
                // On write, Rec_QuestionTemplate is built from QuestionModel, and each answer
                // collection is built from its model list, so one Map call turns a question with
                // its answers into entities. Only the job back-reference is ignored. Reading takes
                // QuestionName from the template's Name but leaves QuestionModel unset, so a round
                // trip does not rebuild the nested template. QuestionType, display styles,
                // HasChilds, TempID and IsClosedAnswer get no value.
                cfg.CreateMap<RecruitJobQuestionModel, Rec_RecruitJobQuestion>()
                    .ForMember(t => t.Rec_QuestionTemplate, f => f.MapFrom(r => r.QuestionModel))
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitClosedAnswer, f => f.MapFrom(r => r.RecruitClosedAnswerModels))
                    .ForMember(t => t.Rec_RecruitDateRangeAnswer, f => f.MapFrom(r => r.RecruitDateRangeAnswerModels))
                    .ForMember(t => t.Rec_RecruitMultiChoiceAnswer, f => f.MapFrom(r => r.RecruitMultiChoiceAnswerModels))
                    .ForMember(t => t.Rec_RecruitNumRangeAnswer, f => f.MapFrom(r => r.RecruitNumRangeAnswerModels))
                    .ForMember(t => t.Rec_RecruitRatingAnswer, f => f.MapFrom(r => r.RecruitRatingAnswerModels))
                    .ForMember(t => t.Rec_RecruitRankingAnswer, f => f.MapFrom(r => r.RecruitRankingAnswerModels))
                    .ReverseMap()
                    .ForMember(t => t.QuestionName, f => f.MapFrom(r => r.Rec_QuestionTemplate.Name))
                    .ForMember(t => t.AcceptType, f => f.MapFrom(r => r.AcceptType)).ForMember(t => t.QuestionTypeDisplayStyles, f => f.Ignore())
                    .ForMember(t => t.QuestionType, f => f.Ignore())
                     .ForMember(t => t.HasChilds, f => f.Ignore())
                     .ForMember(t => t.TempID, f => f.Ignore())
                     .ForMember(t => t.QuestionModel, f => f.Ignore())
                     .ForMember(t => t.IsClosedAnswer, f => f.Ignore());

            }).CreateMapper());

            // Candidate (recruit employee) mapper.
            MapperForRecruitEmployee = new Mapper(new MapperConfiguration(cfg =>
            {
                // On write, every lookup and child collection is ignored, so saving the profile
                // leaves contacts, education, experience, skills, references, training,
                // certificates and the user account as loaded. Reading flattens AuthenticationCode
                // from the ForeignerUser navigation. Email, the resume and photo attachments with
                // their extension names, Latitude, Age, ResumeAttachEmbedUrl and HomeTelephone get
                // no value from the entity.
                cfg.CreateMap<RecruitEmployeeModel, Rec_RecruitEmployee>()
                    .ForMember(t => t.City, f => f.Ignore())
                    .ForMember(t => t.Country, f => f.Ignore())
                    .ForMember(t => t.Rec_VisaStatus, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeCertificate, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeContact, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeEducation, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeExperiance, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeReference, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeSkill, f => f.Ignore())
                    .ForMember(t => t.ForeignerUser, f => f.Ignore())
                    .ForMember(t => t.MaritalStatu, f => f.Ignore())
                    .ForMember(t => t.Military, f => f.Ignore())
                    .ForMember(t => t.Nationality, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeTraining, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployeeUndeclaredPosition, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.AuthenticationCode, f => f.MapFrom(r => r.ForeignerUser.AuthenticationCode))
                    .ForMember(t => t.Email, f => f.Ignore())
                    .ForMember(t => t.ResumeAttachmentExtensionName, f=> f.Ignore())
                    .ForMember(t => t.ResumeAttachment, f => f.Ignore())
                    .ForMember(t => t.PersonalPhotoAttachmentExtensionName, f => f.Ignore())
                    .ForMember(t => t.PersonalPhotoAttachment, f => f.Ignore())
                    .ForMember(t => t.Latitude, f => f.Ignore())
                    .ForMember(t => t.Age, f => f.Ignore())
                    .ForMember(t => t.ResumeAttachEmbedUrl, f => f.Ignore())
                    .ForMember(t => t.HomeTelephone, f => f.Ignore());

            }).CreateMapper());

            // Candidate-contact mapper.
            MapperForRecruitEmployeeContact = new Mapper(new MapperConfiguration(cfg =>
            {
                // The contact type and employee navigations are ignored on write. Reading takes
                // ContactTypeDisplayName from the contact type but ignores ContactTypeID and
                // RecruitEmployeeID. A model read through this mapper therefore carries the type's
                // display name but neither of those IDs.
                cfg.CreateMap<RecruitEmployeeContactModel, Rec_RecruitEmployeeContact>()

                    .ForMember(t => t.Rec_ContactType, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.ContactTypeDisplayName, f => f.MapFrom(r => r.Rec_ContactType.DisplayName))
                    .ForMember(t => t.ContactTypeID, f => f.Ignore())
                    .ForMember(t => t.RecruitEmployeeID, f => f.Ignore());

            }).CreateMapper());

            // Candidate work-experience mapper.
            MapperForRecruitEmployeeExperiance = new Mapper(new MapperConfiguration(cfg =>
            {
                // Domain, size, position and employee are ignored on write. Reading turns
                // StartDate and EndDate into strings with the same rule as the job mapper: null
                // gives an empty string, otherwise ToString() text. Company gets no value.
                cfg.CreateMap<RecruitEmployeeExperianceModel, Rec_RecruitEmployeeExperiance>()
                    .ForMember(t => t.Rec_CompanyDomain, f => f.Ignore())
                    .ForMember(t => t.Rec_CompanySize, f => f.Ignore())
                    .ForMember(t => t.Position, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.StartDate, f => f.MapFrom(r => r.StartDate != null ? r.StartDate.ToString() : string.Empty))
                    .ForMember(t => t.EndDate, f => f.MapFrom(r => r.EndDate != null ? r.EndDate.ToString() : string.Empty))
                    .ForMember(t => t.Company, f => f.Ignore());

            }).CreateMapper());

            // Candidate-education mapper.
            MapperForRecruitEmployeeEducation = new Mapper(new MapperConfiguration(cfg =>
            {
                // The country, grade, status and employee navigations are ignored on write.
                // Reading leaves Country_R, Grade_R and the certificate attachment fields unset.
                cfg.CreateMap<RecruitEmployeeEducationModel, Rec_RecruitEmployeeEducation>()
                    .ForMember(t => t.Country, f => f.Ignore())
                    .ForMember(t => t.Grade, f => f.Ignore())
                    .ForMember(t => t.EducationStatus, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                     .ReverseMap()
                     .ForMember(t => t.Country_R, f => f.Ignore())
                     .ForMember(t => t.CertificateAttachmentExtensionName, f => f.Ignore())
                     .ForMember(t => t.CertificateAttachment, f => f.Ignore())
                     .ForMember(t => t.Grade_R, f => f.Ignore());

            }).CreateMapper());

            // Candidate-skill mapper.
            MapperForRecruitEmployeeSkill = new Mapper(new MapperConfiguration(cfg =>
            {
                // The employee and skill-level navigations are ignored on write. Reading leaves
                // ProficiencyLevel unset.
                cfg.CreateMap<RecruitEmployeeSkillModel, Rec_RecruitEmployeeSkill>()
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())
                    .ForMember(t => t.Rec_SkillLevel, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.ProficiencyLevel, f => f.Ignore());

            }).CreateMapper());

            // Candidate-reference mapper.
            MapperForRecruitEmployeeReference = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the employee back-reference is ignored on write; the reverse is plain name
                // matching.
                cfg.CreateMap<RecruitEmployeeReferenceModel, Rec_RecruitEmployeeReference>()
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                    .ReverseMap();

            }).CreateMapper());

            // Candidate-training mapper.
            MapperForRecruitEmployeeTraining = new Mapper(new MapperConfiguration(cfg =>
            {
                // The employee back-reference is ignored on write. Reading leaves Attachment
                // unset.
                cfg.CreateMap<RecruitEmployeeTrainingModel, Rec_RecruitEmployeeTraining>()
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.Attachment, f => f.Ignore());

            }).CreateMapper());

            // Candidate-certificate mapper.
            MapperForRecruitEmployeeCertificate = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the employee back-reference is ignored on write.
                cfg.CreateMap<RecruitEmployeeCertificateModel, Rec_RecruitEmployeeCertificate>()
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())

                    .ReverseMap();
            }).CreateMapper());

            // Mapper for positions a candidate names outside the declared job list.
            MapperForRecruitEmployeeUndeclaredPosition = new Mapper(new MapperConfiguration(cfg =>
            {
                // The employee and position navigations are ignored on write. Reading copies
                // Position_ID into UndeclPosID, whose name differs.
                cfg.CreateMap<RecruitEmployeeUndeclaredPositionModel, Rec_RecruitEmployeeUndeclaredPosition>()
                    .ForMember(t => t.Rec_RecruitEmployee, f => f.Ignore())
                    .ForMember(t => t.Position, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.UndeclPosID, f => f.MapFrom(r => r.Position_ID));

            }).CreateMapper());

            // Mapper for a candidate's answers to job questions.
            MapperForJobQuestionAnswer = new Mapper(new MapperConfiguration(cfg =>
            {
                // The template, job and user navigations are ignored on write. Reading leaves
                // CreatedBy unset.
                cfg.CreateMap<JobQuestionAnswerModel, Rec_RecruitJobAnswer>()
                    .ForMember(t => t.Rec_QuestionTemplate, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ForMember(t => t.ForeignerUser, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.CreatedBy, f => f.Ignore());
            }).CreateMapper());

            // Job-application mapper. Its configuration also carries the hiring-details map it
            // needs.
            MapperForApplyForJob = new Mapper(new MapperConfiguration(cfg =>
            {
                // The job, interview stages, user and hiring details are ignored on write. Reading
                // fills HiringDetails from Rec_HirinigDetails and leaves Status unset.
                cfg.CreateMap<ApplyForJobModel, Rec_ApplyForJob>()
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ForMember(t => t.Rec_PersonalInterviewStages, f => f.Ignore())
                    .ForMember(t => t.ForeignerUser, f => f.Ignore())
                    .ForMember(t => t.Rec_HirinigDetails, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.HiringDetails, f => f.MapFrom(r => r.Rec_HirinigDetails))
                    .ForMember(t => t.Status, f => f.Ignore());
                // One-way map registered here because AutoMapper resolves nested member types only
                // against maps in the same configuration. The HiringDetails member above needs it,
                // and the separate MapperForHirinigDetails configuration is not consulted. Without
                // it, mapping an application to a model through this mapper fails when it reaches
                // hiring details.
                cfg.CreateMap<Rec_HirinigDetails, HirinigDetailsModel>();
            }).CreateMapper());

            // Mapper for the stages defined on a job.
            MapperForRecruitJobStages = new Mapper(new MapperConfiguration(cfg =>
            {
                // The job and personal-stage navigations are ignored on write. Reading maps
                // IsSelectBefore explicitly and leaves InterviewPlaceID and InterviewPlaceIDs
                // unset.
                cfg.CreateMap<RecruitJobStagesModel, Rec_RecruitJobStages>()
                     .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                     .ForMember(t => t.Rec_PersonalInterviewStages, f => f.Ignore())

                     .ReverseMap()
                     .ForMember(t => t.IsSelectBefore, f => f.MapFrom(r => r.IsSelectBefore))
                     .ForMember(t => t.InterviewPlaceID, f => f.Ignore())
                     .ForMember(t => t.InterviewPlaceIDs, f => f.Ignore());
            }).CreateMapper());

            // Mapper for personal interview stages.
            MapperForPersonalInterviewStages = new Mapper(new MapperConfiguration(cfg =>
            {
                // All five related navigations are ignored on write, so only the stage's own
                // members are copied. Reading sets ID explicitly.
                cfg.CreateMap<PersonalInterviewStagesModel, Rec_PersonalInterviewStages>()
                    .ForMember(t => t.Rec_ApplyForJob, f => f.Ignore())
                    .ForMember(t => t.Rec_JobApplyingStages, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJobStages, f => f.Ignore())
                    .ForMember(t => t.Rec_EvaluationInterviewStage, f => f.Ignore())
                    .ForMember(t => t.Rec_ForeignerJobStages, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.ID, f => f.MapFrom(r => r.ID));

            }).CreateMapper());

            // Mapper for a candidate's progress through applying stages.
            MapperForJobApplyingStages = new Mapper(new MapperConfiguration(cfg =>
            {
                // On write, the user, stage, detail, job and files are ignored. Reading fills
                // JobApplyingStageDetailModel from the detail and StageType from the related
                // personal interview stage, which must be loaded for StageType to carry data.
                // HasSelectionBefore, StageTypeName and ApplyForJobID get no value.
                cfg.CreateMap<JobApplyingStagesModel, Rec_JobApplyingStages>()
                    .ForMember(t => t.ForeignerUser, f => f.Ignore())
                    .ForMember(t => t.Rec_PersonalInterviewStages, f => f.Ignore())
                    .ForMember(t => t.Rec_JobApplyingStageDetail, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ForMember(t => t.Rec_JobApplyingStageFiles, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.JobApplyingStageDetailModel, f => f.MapFrom(r => r.Rec_JobApplyingStageDetail))
                    .ForMember(t => t.StageType, f => f.MapFrom(r => r.Rec_PersonalInterviewStages.StageType))
                    .ForMember(t => t.HasSelectionBefore, f => f.Ignore())
                    .ForMember(t => t.StageTypeName, f => f.Ignore())
                    .ForMember(t => t.ApplyForJobID, f => f.Ignore());


            }).CreateMapper());

            // Job-offer mapper.
            MapperForJobOffer = new Mapper(new MapperConfiguration(cfg =>
            {
                // The user, detail and job are ignored on write. Reading fills JobOfferDetailModel
                // from the detail and SalaryCurrency from the related job. Title, status names,
                // the final-status fields and IsEditCreatedBy get no value.
                cfg.CreateMap<JobOfferModel, Rec_JobOffer>()
                     .ForMember(t => t.ForeignerUser, f => f.Ignore())
                     .ForMember(t => t.Rec_JobOfferDetail, f => f.Ignore())
                     .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())

                     .ReverseMap()
                     .ForMember(t => t.JobOfferDetailModel, f => f.MapFrom(r => r.Rec_JobOfferDetail))
                     .ForMember(t => t.JobTitle, f => f.Ignore())
                     .ForMember(t => t.SalaryCurrency, f => f.MapFrom(r => r.Rec_RecruitJob.SalaryCurrency))
                     .ForMember(t => t.JobOfferStatu, f => f.Ignore())
                     .ForMember(t => t.SalaryCurrencyName, f => f.Ignore())
                     .ForMember(t => t.FinalStatusName, f => f.Ignore())
                     .ForMember(t => t.FinalStatu, f => f.Ignore())
                     .ForMember(t => t.IsEditCreatedBy, f => f.Ignore());
            }).CreateMapper());
            // Job-offer parameter mapper.
            MapperForJobOfferParameter = new Mapper(new MapperConfiguration(cfg =>
            {
                // The job links, offer details and parameter group are ignored on write; reading
                // is plain name matching.
                cfg.CreateMap<JobOfferParameterModel, Rec_JobOfferParameter>()
                    .ForMember(t => t.Rec_RecruitJobOfferParameter, f => f.Ignore())
                    .ForMember(t => t.Rec_JobOfferDetail, f => f.Ignore())
                    .ForMember(t => t.Rec_JobOfferParameterGroup, f => f.Ignore())

                    .ReverseMap();


            }).CreateMapper());

            // Job-offer detail mapper.
            MapperForJobOfferDetail = new Mapper(new MapperConfiguration(cfg =>
            {
                // The parameter and offer navigations are ignored on write. Reading leaves
                // ParameterName and ParameterType unset, unlike the job-parameter mapper below,
                // which copies the name.
                cfg.CreateMap<JobOfferDetailModel, Rec_JobOfferDetail>()
                    .ForMember(t => t.Rec_JobOfferParameter, f => f.Ignore())
                    .ForMember(t => t.Rec_JobOffer, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.ParameterName, f => f.Ignore())
                    .ForMember(t => t.ParameterType, f => f.Ignore());
            }).CreateMapper());

            // Mapper for the offer parameters attached to a job.
            MapperForRecruitJobOfferParameter = new Mapper(new MapperConfiguration(cfg =>
            {
                // The parameter and job navigations are ignored on write. Reading copies the
                // parameter's Name into ParameterName and its NameKST into ParameterNamekst.
                // ParameterType gets no value.
                cfg.CreateMap<RecruitJobOfferParameterModel, Rec_RecruitJobOfferParameter>()
                    .ForMember(t => t.Rec_JobOfferParameter, f => f.Ignore())
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())

                    .ReverseMap()
                    .ForMember(t => t.ParameterNamekst, f => f.MapFrom(r => r.Rec_JobOfferParameter.NameKST))
                    .ForMember(t => t.ParameterName, f => f.MapFrom(r => r.Rec_JobOfferParameter.Name))

                    .ForMember(t => t.ParameterType, f => f.Ignore());

            }).CreateMapper());

            // Job-role lookup mapper; the jobs collection is ignored on write.
            MapperForJobRole = new Mapper(new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<JobRoleModel, Rec_JobRole>()
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ReverseMap();

            }).CreateMapper());

            // Job-type lookup mapper; the jobs collection is ignored on write.
            MapperForJobType = new Mapper(new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<JobTypeModel, Rec_JobType>()
                      .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                      .ReverseMap();


            }).CreateMapper());


            // Evaluation-parameter mapper.
            MapperForEvaluationParameter = new Mapper(new MapperConfiguration(cfg =>
            {

                // The interview-stage links, the type and the choices are ignored on write, so
                // saving a parameter does not replace its choices. Reading flattens the type's
                // IsSystem, EnumIndex and DisplayStyle into three model fields. Choices is built
                // from a list copy of the choice collection.
                cfg.CreateMap<EvaluationParameterModel, Rec_EvaluationParameter>()
                    .ForMember(t => t.Rec_EvaluationInterviewStage, f => f.Ignore())
                    .ForMember(t => t.Rec_ParameterType, f => f.Ignore())
                    .ForMember(t => t.Rec_EvaluationParameterChoice, f => f.Ignore())
                    .ReverseMap()
                    .ForMember(t => t.ParameterTypeIsSystem, f => f.MapFrom(r => r.Rec_ParameterType.IsSystem))
                    .ForMember(t => t.ParameterTypeEnumIndex, f => f.MapFrom(r => r.Rec_ParameterType.EnumIndex))
                    .ForMember(t => t.ParameterTypeDisplayStyle, f => f.MapFrom(r => r.Rec_ParameterType.DisplayStyle))
                    .ForMember(t => t.Choices, f => f.MapFrom(r => r.Rec_EvaluationParameterChoice.ToList()));

            }).CreateMapper());
            // Parameter-group mapper; the parameters collection is ignored on write.
            MapperForJobOfferParameterGroup = new Mapper(new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<JobOfferParameterGroupModel, Rec_JobOfferParameterGroup>()
                    .ForMember(t => t.Rec_JobOfferParameter, f => f.Ignore())

                    .ReverseMap();

            }).CreateMapper());

            // Parameter-type mapper; the evaluation-parameter collection is ignored on write.
            MapperForParameterType = new Mapper(new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<ParameterTypeModel, Rec_ParameterType>()
                    .ForMember(t => t.Rec_EvaluationParameter, f => f.Ignore())
                    .ReverseMap();

            }).CreateMapper());
            // Evaluation-choice mapper; the parent parameter is ignored on write.
            MapperForEvaluationParameterChoice = new Mapper(new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<EvaluationParameterChoiceModel, Rec_EvaluationParameterChoice>()
                    .ForMember(t => t.Rec_EvaluationParameter, f => f.Ignore())
                    .ReverseMap();

            }).CreateMapper());
            // Required-file mapper.
            MapperForRecruitRequiredFile = new Mapper(new MapperConfiguration(cfg =>
            {

                // Here the map starts from the entity, so the ForMember before ReverseMap
                // configures reading: Attachment gets no value. The call after ReverseMap
                // configures writing and ignores the hiring-files collection.
                cfg.CreateMap<Rec_RecruitRequiredFiles, RecruitRequiredFileModel>()
                    .ForMember(t => t.Attachment, f => f.Ignore())
                    .ReverseMap()
                    .ForMember(t => t.Rec_HirinigRequiredFiles, f => f.Ignore());
            }).CreateMapper());

            // Mapper for files attached to an applying stage.
            MapperForJobApplyingStageFiles = new Mapper(new MapperConfiguration(cfg =>
            {
                // This map also starts from the entity. Reading is plain name matching, and
                // writing ignores the parent stage navigation.
                cfg.CreateMap<Rec_JobApplyingStageFiles, JobApplyingStageFilesModel>()
                      .ReverseMap()
                      .ForMember(t => t.Rec_JobApplyingStages, f => f.Ignore());
            }).CreateMapper());
            // Mapper for the files a hire must supply.
            MapperForHirinigRequiredFiles = new Mapper(new MapperConfiguration(cfg =>
            {
                // The hiring-details and required-file navigations are ignored on write. Reading
                // takes Name from the required-file definition and leaves AttachmentName unset.
                cfg.CreateMap<HirinigRequiredFilesModel, Rec_HirinigRequiredFiles>()
                     .ForMember(t => t.Rec_HirinigDetails, f => f.Ignore())
                     .ForMember(t => t.Rec_RecruitRequiredFiles, f => f.Ignore())

                     .ReverseMap()
                     .ForMember(t => t.Name, f => f.MapFrom(r => r.Rec_RecruitRequiredFiles.Name))
                     .ForMember(t => t.AttachmentName, f=> f.Ignore());
            }).CreateMapper());

            // Mapper for links between question templates and positions.
            MapperForQuestionTemplatePositions = new Mapper(new MapperConfiguration(cfg =>
            {
                // Both navigations are ignored on write, so only the link's own members are
                // copied.
                cfg.CreateMap<QuestionTemplatePositionsModel, Rec_QuestionTemplatePositions>()
                     .ForMember(t => t.Position, f => f.Ignore())
                     .ForMember(t => t.Rec_QuestionTemplate, f => f.Ignore())

                     .ReverseMap();
            }).CreateMapper());

            // Closed-answer mapper. It stands apart from the map MapperForRecruitJobQuestion uses
            // internally for the same pair.
            MapperForRecruitClosedAnswer = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the job-question back-reference is ignored on write.
                cfg.CreateMap<RecruitClosedAnswerModel, Rec_RecruitClosedAnswer>()
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())

                    .ReverseMap();
            }).CreateMapper());

            // Multi-choice answer mapper, with the same shape as the closed-answer one.
            MapperForRecruitMultiChoiceAnswer = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the job-question back-reference is ignored on write.
                cfg.CreateMap<RecruitMultiChoiceAnswerModel, Rec_RecruitMultiChoiceAnswer>()
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())

                    .ReverseMap();
            }).CreateMapper());

            // Date-range answer mapper.
            MapperForRecruitDateRangeAnswer = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the job-question back-reference is ignored on write.
                cfg.CreateMap<RecruitDateRangeAnswerModel, Rec_RecruitDateRangeAnswer>()
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())

                    .ReverseMap();
            }).CreateMapper());

            // Number-range answer mapper.
            MapperForRecruitNumRangeAnswer = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the job-question back-reference is ignored on write.
                cfg.CreateMap<RecruitNumRangeAnswerModel, Rec_RecruitNumRangeAnswer>()
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())

                    .ReverseMap();
            }).CreateMapper());

            // Rating-answer mapper.
            MapperForRecruitRatingAnswer = new Mapper(new MapperConfiguration(cfg =>
            {
                // Only the job-question back-reference is ignored on write.
                cfg.CreateMap<RecruitRatingAnswerModel, Rec_RecruitRatingAnswer>()
                    .ForMember(t => t.Rec_RecruitJobQuestion, f => f.Ignore())

                    .ReverseMap();
            }).CreateMapper());

            // Mapper for stages assigned to a foreign candidate. It has the same shape as the
            // job-stages mapper, with two more model-only fields.
            MapperForForeignerJobStages = new Mapper(new MapperConfiguration(cfg =>
            {
                // The job and personal-stage navigations are ignored on write. Reading maps
                // IsSelectBefore explicitly. InterviewPlaceID, InterviewPlaceIDs, LocationName and
                // InterviewAddressName get no value from the entity.
                cfg.CreateMap<ForeignerJobStagesModel, Rec_ForeignerJobStages>()
                    .ForMember(t => t.Rec_RecruitJob, f => f.Ignore())
                    .ForMember(t => t.Rec_PersonalInterviewStages, f => f.Ignore())
                    .ReverseMap()
                    .ForMember(t => t.IsSelectBefore, f => f.MapFrom(r => r.IsSelectBefore))
                    .ForMember(t => t.InterviewPlaceID, f => f.Ignore())
                    .ForMember(t => t.InterviewPlaceIDs, f => f.Ignore())
                    .ForMember(t => t.LocationName, f => f.Ignore())
                    .ForMember(t => t.InterviewAddressName, f => f.Ignore());
            }).CreateMapper());
        }
    }
}
