/*
 * Registers AutoMapper type maps between the recruitment model classes and the Rec_-prefixed
 * entity classes (plus Position), mostly as pairs with one map per direction. Most model-to-entity
 * maps ignore the entity's related-object members, so a model mapped into an entity gets only
 * members whose names match, plus the few child collections wired with MapFrom. Entity-to-model
 * maps ignore model-only display members such as names, flags and file fields, which the mapper
 * leaves at their defaults. Nested collections map by chaining element maps registered in this
 * same method, for example job applying stages to stage details to evaluations. Configure keeps no
 * state; it only adds maps to the expression the caller passes in.
 */
using AutoMapper;
using Models.Recruitment;

namespace DAL.Recruitment
{
    public static partial class RecruitmentAutoMapperConfig
    {
        /// <summary>
        /// Nothing is mapped here; the method only registers maps on cfg. AutoMapper links type
        /// maps after all registrations are done, so a map may use an element map registered
        /// further down, as the stage detail map does with the evaluation map. A member marked
        /// Ignore is never written by the mapper. On a new destination it keeps its default. When
        /// mapping onto an existing object, it keeps whatever value it already had.
        /// </summary>
        public static void Configure(IMapperConfigurationExpression cfg)
        {
            // The evaluations are the only child collection carried into the detail entity. They
            // are renamed from JobApplyingStageEvaluations to Rec_JobApplyingStageEvaluation, and
            // each element is converted by the JobApplyingStageEvaluationModel map below. The
            // parent stage member is ignored, so mapping a detail never builds or replaces its
            // owning stage object.
            cfg.CreateMap<JobApplyingStageDetailModel, Rec_JobApplyingStageDetail>()
                  .ForMember(p => p.Rec_JobApplyingStages, options => { options.Ignore(); })
              .ForMember(p => p.Rec_JobApplyingStages, options => { options.Ignore(); })
                  .ForMember(p => p.Rec_JobApplyingStageEvaluation, options => { options.MapFrom(s => s.JobApplyingStageEvaluations); });


            // Evaluations come back through Rec_JobApplyingStageEvaluation, and every other listed
            // member is ignored. For example, a detail entity holding two evaluations yields a
            // model with two JobApplyingStageEvaluationModel items. CandidateName, StageName,
            // NotificationUrl and the other ignored members stay at their defaults, so anything
            // that needs them must set them after mapping.
            cfg.CreateMap<Rec_JobApplyingStageDetail, JobApplyingStageDetailModel>()
                   .ForMember(p => p.JobApplyingStageEvaluations, options => { options.MapFrom(s => s.Rec_JobApplyingStageEvaluation); })
             .ForMember(p => p.ForeignerUserCode, options => { options.Ignore(); })
               .ForMember(p => p.CandidateName, options => { options.Ignore(); })
               .ForMember(p => p.JobPositionName, options => { options.Ignore(); })
                .ForMember(p => p.PersonalInterviewStageName, options => { options.Ignore(); })
                 .ForMember(p => p.Rec_JobApplyingStageFiles, options => { options.Ignore(); })
                  .ForMember(p => p.JobApplyingStageFilesList, options => { options.Ignore(); })
                   .ForMember(p => p.PersonalInterviewStageCode, options => { options.Ignore(); })
                    .ForMember(p => p.StageName, options => { options.Ignore(); })
                     .ForMember(p => p.ForeignerUserName, options => { options.Ignore(); })
                      .ForMember(p => p.ForeignerEmail, options => { options.Ignore(); })
                       .ForMember(p => p.NotificationUrl, options => { options.Ignore(); })
                 .ForMember(p => p.InterviewScheduleList, options => { options.Ignore(); })
                 .ForMember(p => p.InterviewScheduleCode, options => { options.Ignore(); })
                 .ForMember(p => p.SentEmailInterviewResult, options => { options.Ignore(); });

            // Acts as the element map when stage details are mapped into entities. Both
            // back-references, to the interview-stage evaluation and to the owning detail, are
            // ignored, so each evaluation entity receives only the members whose names match the
            // model.
            cfg.CreateMap<JobApplyingStageEvaluationModel, Rec_JobApplyingStageEvaluation>()
                .ForMember(p => p.Rec_EvaluationInterviewStage, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobApplyingStageDetail, options => { options.Ignore(); });

            // Element map for the detail-to-model direction. ParameterName, ParameterType,
            // MaxValueDegree and EvaluationParameterChoice get no value from this map and remain
            // default after mapping.
            cfg.CreateMap<Rec_JobApplyingStageEvaluation, JobApplyingStageEvaluationModel>()
                .ForMember(p => p.ParameterName, options => { options.Ignore(); })
                .ForMember(p => p.ParameterType, options => { options.Ignore(); })
                .ForMember(p => p.MaxValueDegree, options => { options.Ignore(); })
                .ForMember(p => p.EvaluationParameterChoice, options => { options.Ignore(); });


            // The parameter, the personal interview stages and the stage evaluations are ignored,
            // leaving only name-matched members on the entity.
            cfg.CreateMap<EvaluationInterviewStageModel, Rec_EvaluationInterviewStage>()
                .ForMember(p => p.Rec_EvaluationParameter, options => { options.Ignore(); })
                .ForMember(p => p.Rec_PersonalInterviewStages, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobApplyingStageEvaluation, options => { options.Ignore(); });

            // Nothing is ignored in this direction, so each EvaluationInterviewStageModel member
            // must find a source by name or by AutoMapper's flattening convention. A new model
            // member with no matching entity member would be reported as unmapped by configuration
            // validation.
            cfg.CreateMap<Rec_EvaluationInterviewStage, EvaluationInterviewStageModel>();




            // Hiring details are mapped together with their required files. HirinigRequiredFiles
            // goes into Rec_HirinigRequiredFiles through the HirinigRequiredFilesModel map, while
            // the reject reason and the owning application are ignored.
            cfg.CreateMap<HirinigDetailsModel, Rec_HirinigDetails>()
                   .ForMember(p => p.Rec_ReasonsRejectHiring, options => { options.Ignore(); })
                   .ForMember(p => p.Rec_ApplyForJob, options => { options.Ignore(); })
                .ForMember(p => p.Rec_HirinigRequiredFiles, options => { options.MapFrom(x => x.HirinigRequiredFiles); });


            // Required files come back through the Rec_HirinigRequiredFiles element map, where
            // RequiredFileName and FileName are themselves ignored. The display members ignored
            // here, such as CandidateName and SentEmailIsHired, stay default.
            cfg.CreateMap<Rec_HirinigDetails, HirinigDetailsModel>()
                   .ForMember(p => p.ForeignerUserCode, options => { options.Ignore(); })
                       .ForMember(p => p.RejectHiringName, options => { options.Ignore(); })
                           .ForMember(p => p.RecruitJobName, options => { options.Ignore(); })
                               .ForMember(p => p.CandidateName, options => { options.Ignore(); })
                                   .ForMember(p => p.SentEmailIsHired, options => { options.Ignore(); })
                .ForMember(p => p.HirinigRequiredFiles, options => { options.MapFrom(x => x.Rec_HirinigRequiredFiles); });


            // Rec_HirinigDetails is ignored, so a reject reason maps without any hiring details
            // attached.
            cfg.CreateMap<RejectHiringModel, Rec_ReasonsRejectHiring>()
                             .ForMember(p => p.Rec_HirinigDetails, options => { options.Ignore(); });

            // Nothing is ignored, so each RejectHiringModel member needs a same-named source on
            // the entity.
            cfg.CreateMap<Rec_ReasonsRejectHiring, RejectHiringModel>();




            // Ignoring Rec_RecruitEmployee means mapping a visa status model never builds or
            // touches recruit employee objects.
            cfg.CreateMap<VisaStatusModel, Rec_VisaStatus>()
                .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });

            cfg.CreateMap<Rec_VisaStatus, VisaStatusModel>();





            // Both related members, Positions and Rec_RecruitJob, are ignored; only members
            // matched by name are copied.
            cfg.CreateMap<JobCategoryModel, Rec_JobCategory>()
                .ForMember(p => p.Positions, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            cfg.CreateMap<Rec_JobCategory, JobCategoryModel>();




            // The target is Position rather than a Rec_ class; AutoMapper pairs the types only
            // through this registration, and members are still matched by name. All five related
            // members are ignored.
            cfg.CreateMap<JobModel, Position>()
                .ForMember(p => p.Rec_JobCategory, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeExperiance, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeUndeclaredPosition, options => { options.Ignore(); })
                .ForMember(p => p.Rec_QuestionTemplatePositions, options => { options.Ignore(); });

            // JobCategoryName, IsAppliedForJob, the two requirement texts, PositionCourses and
            // IsExists get no value here and stay default after mapping.
            cfg.CreateMap<Position, JobModel>()
                .ForMember(p => p.JobCategoryName, options => { options.Ignore(); })
                .ForMember(p => p.IsAppliedForJob, options => { options.Ignore(); })
                .ForMember(p => p.JobRequirementsAr, options => { options.Ignore(); })
                .ForMember(p => p.JobRequirementsEn, options => { options.Ignore(); })
                .ForMember(p => p.PositionCourses, options => { options.Ignore(); })
                .ForMember(p => p.IsExists, options => { options.Ignore(); });




            // Location, Country, City and Rec_RecruitJob are all ignored, so the work-site entity
            // receives only name-matched members.
            cfg.CreateMap<WorkSiteModel, Rec_WorkSite>()
                .ForMember(p => p.Location, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
                .ForMember(p => p.Country, options => { options.Ignore(); })
                .ForMember(p => p.City, options => { options.Ignore(); });

            // CountryNavigation and CityNavigation are ignored, so the outbound model never
            // carries related country or city objects; both stay default.
            cfg.CreateMap<Rec_WorkSite, WorkSiteModel>()
                .ForMember(p => p.CountryNavigation, options => { options.Ignore(); })
                  .ForMember(p => p.CityNavigation, options => { options.Ignore(); });



            // Ignores Rec_RecruitEmployeeExperiance, so a company domain maps without any employee
            // experience entries.
            cfg.CreateMap<CompanyDomainModel, Rec_CompanyDomain>()
                .ForMember(p => p.Rec_RecruitEmployeeExperiance, options => { options.Ignore(); });

            // Nothing is ignored, so every CompanyDomainModel member needs a same-named entity
            // member.
            cfg.CreateMap<Rec_CompanyDomain, CompanyDomainModel>();




            // As with company domains, the employee experience collection is ignored on the way
            // in.
            cfg.CreateMap<CompanySizeModel, Rec_CompanySize>()
                .ForMember(p => p.Rec_RecruitEmployeeExperiance, options => { options.Ignore(); });

            // FromToDesc has no source and stays default; anything that shows a size range must
            // set it after mapping.
            cfg.CreateMap<Rec_CompanySize, CompanySizeModel>()
                .ForMember(p => p.FromToDesc, options => { options.Ignore(); });




            // All nine related members are ignored: the six answer collections, job questions, job
            // answers and the question type. A question template model therefore maps to the
            // template entity alone.
            cfg.CreateMap<QuestionTemplateModel, Rec_QuestionTemplate>()
                .ForMember(p => p.Rec_ClosedAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_DateRangeAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_MultiChoiceAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_NumRangeAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RatingAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RankingAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJobAnswer, options => { options.Ignore(); })
                .ForMember(p => p.Rec_QuestionType, options => { options.Ignore(); });

            // The multi-choice answers are the only answer collection carried over, copied from
            // Rec_MultiChoiceAnswer into LstMultiChoiceAnswerModel. RatingAnswers, RankingAnswers
            // and the survey, usage and mandatory members are ignored and stay default.
            cfg.CreateMap<Rec_QuestionTemplate, QuestionTemplateModel>()
                .ForMember(p => p.QuestionTypeName, options => { options.Ignore(); })
                .ForMember(p => p.LstMultiChoiceAnswerModel, options => { options.MapFrom(x => x.Rec_MultiChoiceAnswer); })
                .ForMember(p => p.IsQuestionUsed, options => { options.Ignore(); })
                .ForMember(p => p.RatingAnswers, options => { options.Ignore(); })
                .ForMember(p => p.RankingAnswers, options => { options.Ignore(); })
                .ForMember(p => p.IsMandatoryQuestion, options => { options.Ignore(); })
                .ForMember(p => p.QuestionTemplateSurveyType, options => { options.Ignore(); })
                .ForMember(p => p.SurveyTypesIds, options => { options.Ignore(); })
                .ForMember(p => p.QuestionTemplateSurveyCategory, options => { options.Ignore(); })
                .ForMember(p => p.SurveyCategoriesIds, options => { options.Ignore(); })
                .ForMember(p => p.QuestionAnswer, options => { options.Ignore(); });


            cfg.CreateMap<Rec_QuestionType, QuestionTypeModel>();



            // Four child collections are carried into the job entity, each through its own element
            // map: RecruitJobQuestions, RecruitJobStages, RecruitJobOfferParameters and
            // RecruitJobCountries. Every other related member, including educations, nationalities
            // and online columns, is ignored. Those children, even if set on the model, are not
            // written to the entity by this map.
            cfg.CreateMap<RecruitJobModel, Rec_RecruitJob>()
                            .ForMember(p => p.Position, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_JobCategory, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_WorkSite, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.MapFrom(s => s.RecruitJobQuestions); })
                            .ForMember(p => p.Rec_RecruitJobAnswer, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_ApplyForJob, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_JobApplyingStages, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_RecruitJobStages, options => { options.MapFrom(s => s.RecruitJobStages); })
                            .ForMember(p => p.Rec_JobOffer, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_JobRole, options => { options.Ignore(); })

                            .ForMember(p => p.Rec_JobType, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_RecruitJobOfferParameter, options => { options.MapFrom(x => x.RecruitJobOfferParameters); })
                            .ForMember(p => p.Rec_RecruitJobCountry, options => { options.MapFrom(x => x.RecruitJobCountries); })
                            .ForMember(p => p.Contract, options => { options.Ignore(); })

                            .ForMember(p => p.Rec_RecruitJobOnlineColumn, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_RecruitJobEducations, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_RecruitJobNationalities, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_ForeignerJobStages, options => { options.Ignore(); })
                            ;


            // Six collections are mapped outbound: stages, offer parameters, questions, countries,
            // educations and nationalities. For example, a job entity with three
            // Rec_RecruitJobStages yields three RecruitJobStagesModel items through the stage map.
            // Each of them has PersonalInterviewStages, IsSelected, PersonalInterviewStageName and
            // UserCodeResponsibleList left default. The name members, EncryptedJobCode,
            // ShowLastApplayDate and the other ignored members also stay default.
            cfg.CreateMap<Rec_RecruitJob, RecruitJobModel>()
                .ForMember(p => p.JobCategoryName, options => { options.Ignore(); })
                .ForMember(p => p.WorkSiteName, options => { options.Ignore(); })
                .ForMember(p => p.ContractName, options => { options.Ignore(); })
                .ForMember(p => p.JobTypeName, options => { options.Ignore(); })
                .ForMember(p => p.JobRoleName, options => { options.Ignore(); })
                .ForMember(p => p.PersonalInterviewStages, options => { options.Ignore(); })
                .ForMember(p => p.RecruitJobStages, options => { options.MapFrom(x => x.Rec_RecruitJobStages); })
                .ForMember(p => p.RecruitJobOfferParameters, options => { options.MapFrom(x => x.Rec_RecruitJobOfferParameter); })
                .ForMember(p => p.RecruitJobQuestions, options => { options.MapFrom(x => x.Rec_RecruitJobQuestion); })
                .ForMember(p => p.RecruitJobCountries, options => { options.MapFrom(x => x.Rec_RecruitJobCountry); })
                .ForMember(p => p.PositionName, options => { options.Ignore(); })
                .ForMember(p => p.RecruitJobOnlineColumn, options => { options.Ignore(); })
                .ForMember(p => p.UserCodeResponsibleEvaluationList, options => { options.Ignore(); })
                .ForMember(p => p.RecruitJobBranchs, options => { options.Ignore(); })
                .ForMember(p => p.RecruitJobEducations, options => { options.MapFrom(x => x.Rec_RecruitJobEducations); })
                .ForMember(p => p.RecruitJobNationalities, options => { options.MapFrom(x => x.Rec_RecruitJobNationalities); })
                .ForMember(p => p.Content, options => { options.Ignore(); })
                .ForMember(p => p.JobDescriptionEn, options => { options.Ignore(); })
                .ForMember(p => p.EducationName, options => { options.Ignore(); })
                .ForMember(p => p.EncryptedJobCode, options => { options.Ignore(); })
                .ForMember(p => p.ShowLastApplayDate, options => { options.Ignore(); })
                .ForMember(p => p.JobRequirementsAr, options => { options.Ignore(); })
                .ForMember(p => p.JobRequirementsEn, options => { options.Ignore(); });



            // Ignores EducationStatu and the owning Rec_RecruitJob, so each education row carries
            // only name-matched members.
            cfg.CreateMap<RecruitJobEducationModel, Rec_RecruitJobEducations>()
                             .ForMember(p => p.EducationStatu, options => { options.Ignore(); })
                             .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            // Serves as the element map for RecruitJobEducations in the outbound job map;
            // EducationStatusName stays default on every item.
            cfg.CreateMap<Rec_RecruitJobEducations, RecruitJobEducationModel>()
                .ForMember(p => p.EducationStatusName, options => { options.Ignore(); });



            // Nationality and the owning job are ignored, mirroring the education map above.
            cfg.CreateMap<RecruitJobNationalityModel, Rec_RecruitJobNationalities>()
                             .ForMember(p => p.Nationality, options => { options.Ignore(); })
                             .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            // Serves as the element map for RecruitJobNationalities in the outbound job map;
            // NationalityName stays default.
            cfg.CreateMap<Rec_RecruitJobNationalities, RecruitJobNationalityModel>()
                .ForMember(p => p.NationalityName, options => { options.Ignore(); });




            // Both parents, the show-column definition and the owning job, are ignored.
            cfg.CreateMap<RecruitJobOnlineColumnModel, Rec_RecruitJobOnlineColumn>()
                            .ForMember(p => p.Rec_ShowOnlineRecruitColumn, options => { options.Ignore(); })
                            .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            // RecruitColumnName and ShowConditionJob get no value from this map and stay default.
            cfg.CreateMap<Rec_RecruitJobOnlineColumn, RecruitJobOnlineColumnModel>()
                .ForMember(p => p.RecruitColumnName, options => { options.Ignore(); })
                  .ForMember(p => p.ShowConditionJob, options => { options.Ignore(); });

            // Ignores the per-job column rows, so a column definition maps on its own.
            cfg.CreateMap<ShowOnlineRecruitColumnModel, Rec_ShowOnlineRecruitColumn>()
                .ForMember(p => p.Rec_RecruitJobOnlineColumn, options => { options.Ignore(); });
            cfg.CreateMap<Rec_ShowOnlineRecruitColumn, ShowOnlineRecruitColumnModel>();




            // Element map for RecruitJobCountries in the inbound job map. Country and the owning
            // job are ignored, so each country row keeps only name-matched members.
            cfg.CreateMap<RecruitJobCountryModel, Rec_RecruitJobCountry>()
                 .ForMember(p => p.Country, options => { options.Ignore(); })
                        .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            // Rec_RecruitJobCountry has a Country member, so without this Ignore AutoMapper's
            // flattening could fill CountryName from Country.Name. Ignoring it keeps CountryName
            // default whether or not Country holds a value.
            cfg.CreateMap<Rec_RecruitJobCountry, RecruitJobCountryModel>()
                .ForMember(p => p.CountryName, options => { options.Ignore(); });


            // Element map for RecruitJobQuestions in the inbound job map. The question template,
            // the owning job and all six answer collections are ignored, so no answers are written
            // through a job question.
            cfg.CreateMap<RecruitJobQuestionModel, Rec_RecruitJobQuestion>()
             .ForMember(p => p.Rec_QuestionTemplate, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitClosedAnswer, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitDateRangeAnswer, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitMultiChoiceAnswer, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitNumRangeAnswer, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitRatingAnswer, options => { options.Ignore(); })
             .ForMember(p => p.Rec_RecruitRankingAnswer, options => { options.Ignore(); });


            // QuestionTemplate is filled from Rec_QuestionTemplate through the template map above,
            // which in turn copies its multi-choice answers. One call therefore maps the question,
            // its template and those answers together. The other ignored members stay default.
            cfg.CreateMap<Rec_RecruitJobQuestion, RecruitJobQuestionModel>()
                .ForMember(p => p.QuestionTypeName, options => { options.Ignore(); })
                .ForMember(p => p.QuestionGradeString, options => { options.Ignore(); })
                .ForMember(p => p.QuestionDescription, options => { options.Ignore(); })
                .ForMember(p => p.QuestionDescription_Arabic, options => { options.Ignore(); })
                         .ForMember(p => p.IsDisabled, options => { options.Ignore(); })
                .ForMember(p => p.QuestionTypeCode, options => { options.Ignore(); })
                  .ForMember(p => p.QuestionTemplate, options => { options.MapFrom(p => p.Rec_QuestionTemplate); })
                 .ForMember(p => p.IsSelected, options => { options.Ignore(); })
                ;


            // Fifteen related members are ignored. Mapping an employee model therefore writes only
            // name-matched members and none of the certificates, contacts, education, experience,
            // references, skills, trainings or undeclared positions.
            cfg.CreateMap<RecruitEmployeeModel, Rec_RecruitEmployee>()
                .ForMember(p => p.City, options => { options.Ignore(); })
                .ForMember(p => p.Country, options => { options.Ignore(); })
                .ForMember(p => p.Rec_VisaStatus, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeCertificate, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeContact, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeEducation, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeExperiance, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeReference, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeSkill, options => { options.Ignore(); })
                .ForMember(p => p.ForeignerUser, options => { options.Ignore(); })
                .ForMember(p => p.MaritalStatu, options => { options.Ignore(); })
                .ForMember(p => p.Military, options => { options.Ignore(); })
                .ForMember(p => p.Nationality, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployeeTraining, options => { options.Ignore(); })
                 .ForMember(p => p.Rec_RecruitEmployeeUndeclaredPosition, options => { options.Ignore(); });


            // Name, PersonalPhoto, the contact and file members, MatchjobPercentage and the
            // AiApprovalStatus members are ignored and stay default after mapping.
            cfg.CreateMap<Rec_RecruitEmployee, RecruitEmployeeModel>()
                .ForMember(p => p.Name, options => { options.Ignore(); })
                .ForMember(p => p.Arabic_Name, options => { options.Ignore(); })
                .ForMember(p => p.PersonalPhoto, options => { options.Ignore(); })
                .ForMember(p => p.VisaStatusName, options => { options.Ignore(); })
                .ForMember(p => p.MaritalStatusName, options => { options.Ignore(); })
                .ForMember(p => p.MilitaryStatusName, options => { options.Ignore(); })
                .ForMember(p => p.PhoneNumber, options => { options.Ignore(); })
                .ForMember(p => p.Email, options => { options.Ignore(); })
                .ForMember(p => p.CvFile, options => { options.Ignore(); })
                .ForMember(p => p.IdentityCardFile, options => { options.Ignore(); })
                .ForMember(p => p.IdentityCardPath, options => { options.Ignore(); })
                         .ForMember(p => p.MatchjobPercentage, options => { options.Ignore(); })
                          .ForMember(p => p.AiApprovalStatus, options => { options.Ignore(); })
                          .ForMember(p => p.SmurmyCV, options => { options.Ignore(); })
                .ForMember(p => p.AiApprovalStatusName, options => { options.Ignore(); });



            // ContactTypeName, CurrentPageIndex and PageCount get no value from this map and stay
            // default.
            cfg.CreateMap<Rec_RecruitEmployeeContact, RecruitEmployeeContactModel>()
             .ForMember(p => p.ContactTypeName, options => { options.Ignore(); })
             .ForMember(p => p.CurrentPageIndex, options => { options.Ignore(); })
             .ForMember(p => p.PageCount, options => { options.Ignore(); });

            // The contact type and the owning employee are ignored on the way in.
            cfg.CreateMap<RecruitEmployeeContactModel, Rec_RecruitEmployeeContact>()
                                          .ForMember(p => p.Rec_ContactType, options => { options.Ignore(); })
                          .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });




            // CompanyDomainName, PositionName and CompanySize stay default on the model after
            // mapping.
            cfg.CreateMap<Rec_RecruitEmployeeExperiance, RecruitEmployeeExperianceModel>()
                .ForMember(p => p.CompanyDomainName, options => { options.Ignore(); })
                .ForMember(p => p.PositionName, options => { options.Ignore(); })
                .ForMember(p => p.CompanySize, options => { options.Ignore(); });


            // The domain, size, position and owning employee are ignored, so an experience entity
            // receives only name-matched members.
            cfg.CreateMap<RecruitEmployeeExperianceModel, Rec_RecruitEmployeeExperiance>()
            .ForMember(p => p.Rec_CompanyDomain, options => { options.Ignore(); })
            .ForMember(p => p.Rec_CompanySize, options => { options.Ignore(); })
            .ForMember(p => p.Position, options => { options.Ignore(); })
            .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });




            // File is ignored along with the three name members, so no file content comes through
            // this map.
            cfg.CreateMap<Rec_RecruitEmployeeEducation, RecruitEmployeeEducationModel>()
          .ForMember(p => p.CountryName, options => { options.Ignore(); })
          .ForMember(p => p.EducationStatusName, options => { options.Ignore(); })
          .ForMember(p => p.GradeName, options => { options.Ignore(); })
          .ForMember(p => p.File, options => { options.Ignore(); });

            // Country, Grade, EducationStatu and the owning employee are ignored on the way in.
            cfg.CreateMap<RecruitEmployeeEducationModel, Rec_RecruitEmployeeEducation>()
                .ForMember(p => p.Country, options => { options.Ignore(); })
                .ForMember(p => p.Grade, options => { options.Ignore(); })
                .ForMember(p => p.EducationStatu, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });



            // SkillLevelName stays default after mapping.
            cfg.CreateMap<Rec_RecruitEmployeeSkill, RecruitEmployeeSkillModel>()
                .ForMember(p => p.SkillLevelName, options => { options.Ignore(); });

            // Both the owning employee and Rec_SkillLevel are ignored.
            cfg.CreateMap<RecruitEmployeeSkillModel, Rec_RecruitEmployeeSkill>()
                 .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); })
                .ForMember(p => p.Rec_SkillLevel, options => { options.Ignore(); });





            // Inbound reference mapping ignores only the owning employee.
            cfg.CreateMap<RecruitEmployeeReferenceModel, Rec_RecruitEmployeeReference>()
                .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });

            // Nothing is ignored, so every RecruitEmployeeReferenceModel member needs a same-named
            // entity member.
            cfg.CreateMap<Rec_RecruitEmployeeReference, RecruitEmployeeReferenceModel>();



            // Training and certificate maps share one shape. Inbound, they ignore the owning
            // employee. Outbound, they ignore File, which stays default.
            cfg.CreateMap<RecruitEmployeeTrainingModel, Rec_RecruitEmployeeTraining>()
                .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });


            cfg.CreateMap<Rec_RecruitEmployeeTraining, RecruitEmployeeTrainingModel>()
                       .ForMember(p => p.File, options => { options.Ignore(); });



            cfg.CreateMap<RecruitEmployeeCertificateModel, Rec_RecruitEmployeeCertificate>()
                .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); });


            cfg.CreateMap<Rec_RecruitEmployeeCertificate, RecruitEmployeeCertificateModel>()
                       .ForMember(p => p.File, options => { options.Ignore(); });



            // The owning employee and Position are ignored on the way in.
            cfg.CreateMap<RecruitEmployeeUndeclaredPositionModel, Rec_RecruitEmployeeUndeclaredPosition>()
                .ForMember(p => p.Rec_RecruitEmployee, options => { options.Ignore(); })
             .ForMember(p => p.Position, options => { options.Ignore(); });


            // PositionName and RecruitJobCode get no value here and stay default.
            cfg.CreateMap<Rec_RecruitEmployeeUndeclaredPosition, RecruitEmployeeUndeclaredPositionModel>()
                       .ForMember(p => p.PositionName, options => { options.Ignore(); })
                     .ForMember(p => p.RecruitJobCode, options => { options.Ignore(); });



            // The model and entity class names differ, which AutoMapper does not need to match.
            // The template, the job and the foreigner user are ignored.
            cfg.CreateMap<JobQuestionAnswerModel, Rec_RecruitJobAnswer>()
                        .ForMember(p => p.Rec_QuestionTemplate, options => { options.Ignore(); })
                        .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
            .ForMember(p => p.ForeignerUser, options => { options.Ignore(); });

            // QuestionTypeCode stays default after mapping.
            cfg.CreateMap<Rec_RecruitJobAnswer, JobQuestionAnswerModel>()
                        .ForMember(p => p.QuestionTypeCode, options => { options.Ignore(); });



            // Rec_HirinigDetails is ignored, so hiring details attached to an application model
            // are not written through this map.
            cfg.CreateMap<ApplyForJobModel, Rec_ApplyForJob>()
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
                .ForMember(p => p.Rec_PersonalInterviewStages, options => { options.Ignore(); })
                  .ForMember(p => p.ForeignerUser, options => { options.Ignore(); })
                  .ForMember(p => p.Rec_HirinigDetails, options => { options.Ignore(); });

            // HirinigDetails is filled from Rec_HirinigDetails via the hiring details map, which
            // also brings its required files. One call therefore maps the application, its hiring
            // details and their files. GeneralTypeCode stays default.
            cfg.CreateMap<Rec_ApplyForJob, ApplyForJobModel>()
                     .ForMember(p => p.HirinigDetails, options => { options.MapFrom(s => s.Rec_HirinigDetails); })
                      .ForMember(p => p.GeneralTypeCode, options => { options.Ignore(); });




            // Serves as the element map for RecruitJobStages in the inbound job map; the job and
            // interview stage parents are ignored.
            cfg.CreateMap<RecruitJobStagesModel, Rec_RecruitJobStages>()
                  .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
                    .ForMember(p => p.Rec_PersonalInterviewStages, options => { options.Ignore(); });


            // Element map for the outbound job map's stages; the four ignored members stay default
            // on each item.
            cfg.CreateMap<Rec_RecruitJobStages, RecruitJobStagesModel>()
                   .ForMember(p => p.PersonalInterviewStages, options => { options.Ignore(); })
                    .ForMember(p => p.IsSelected, options => { options.Ignore(); })

             .ForMember(p => p.PersonalInterviewStageName, options => { options.Ignore(); })
                   .ForMember(p => p.UserCodeResponsibleList, options => { options.Ignore(); });






            // Five related members are ignored; only name-matched members reach the entity.
            cfg.CreateMap<PersonalInterviewStagesModel, Rec_PersonalInterviewStages>()
                .ForMember(p => p.Rec_ApplyForJob, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobApplyingStages, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJobStages, options => { options.Ignore(); })
                .ForMember(p => p.Rec_EvaluationInterviewStage, options => { options.Ignore(); })
                .ForMember(p => p.Rec_ForeignerJobStages, options => { options.Ignore(); });

            // JobApplyingStageCode stays default after mapping.
            cfg.CreateMap<Rec_PersonalInterviewStages, PersonalInterviewStagesModel>()
                .ForMember(p => p.JobApplyingStageCode, options => { options.Ignore(); });





            // Top of a three-level inbound chain. JobApplyingStageDetails become
            // Rec_JobApplyingStageDetail through the stage detail map, and each detail's
            // evaluations go through the evaluation map. For example, one stage model with two
            // details holding three evaluations each yields one stage entity, two detail entities
            // and six evaluation entities.
            cfg.CreateMap<JobApplyingStagesModel, Rec_JobApplyingStages>()
                             .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); })
                             .ForMember(p => p.Rec_PersonalInterviewStages, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobApplyingStageDetail, options => { options.MapFrom(s => s.JobApplyingStageDetails); })
                .ForMember(p => p.ForeignerUser, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobApplyingStageFiles, options => { options.Ignore(); });

            // The same chain runs outbound through the detail and evaluation maps; CandidateNmae
            // and the other display members stay default.
            cfg.CreateMap<Rec_JobApplyingStages, JobApplyingStagesModel>()
                .ForMember(p => p.JobApplyingStageDetails, options => { options.MapFrom(s => s.Rec_JobApplyingStageDetail); })
                .ForMember(p => p.PersonalInterviewStageName, options => { options.Ignore(); })
                .ForMember(p => p.NeedCandidateOpinion, options => { options.Ignore(); })
                  .ForMember(p => p.CandidateNmae, options => { options.Ignore(); })
                  .ForMember(p => p.RecruitJobName, options => { options.Ignore(); });




            // JobOfferDetails go into Rec_JobOfferDetail through the detail map below; the
            // foreigner user and the job are ignored.
            cfg.CreateMap<JobOfferModel, Rec_JobOffer>()
                      .ForMember(p => p.ForeignerUser, options => { options.Ignore(); })
                     .ForMember(p => p.Rec_JobOfferDetail, options => { options.MapFrom(x => x.JobOfferDetails); })
                    .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            // Details come back through the detail map, where ParameterName, ParameterNameAr,
            // ParameterType and OrderNo stay default on each item. The offer-level names, codes
            // and DepartmentApproval also stay default.
            cfg.CreateMap<Rec_JobOffer, JobOfferModel>()
                .ForMember(p => p.JobOfferDetails, options => { options.MapFrom(x => x.Rec_JobOfferDetail); })
                .ForMember(p => p.CandidateName, options => { options.Ignore(); })
                .ForMember(p => p.CandidateEmail, options => { options.Ignore(); })
                .ForMember(p => p.SectionCode, options => { options.Ignore(); })
                .ForMember(p => p.SectionName, options => { options.Ignore(); })
                .ForMember(p => p.OldOfferSectionCode, options => { options.Ignore(); })
                .ForMember(p => p.MasterRequestCode, options => { options.Ignore(); })
                .ForMember(p => p.RecruitJobName, options => { options.Ignore(); })
                        .ForMember(p => p.CreatedByName, options => { options.Ignore(); })
                .ForMember(p => p.DepartmentApproval, options => { options.Ignore(); });





            // The detail, job parameter and parameter group members are ignored.
            cfg.CreateMap<JobOfferParameterModel, Rec_JobOfferParameter>()
                .ForMember(p => p.Rec_JobOfferDetail, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJobOfferParameter, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobOfferParameterGroup, options => { options.Ignore(); });

            // Nothing is ignored, so each JobOfferParameterModel member needs a same-named entity
            // member.
            cfg.CreateMap<Rec_JobOfferParameter, JobOfferParameterModel>();



            // Element map for offer details; the parameter and the owning offer are ignored.
            cfg.CreateMap<JobOfferDetailModel, Rec_JobOfferDetail>()
                .ForMember(p => p.Rec_JobOfferParameter, options => { options.Ignore(); })
                .ForMember(p => p.Rec_JobOffer, options => { options.Ignore(); });

            cfg.CreateMap<Rec_JobOfferDetail, JobOfferDetailModel>()
                          .ForMember(p => p.ParameterName, options => { options.Ignore(); })
                          .ForMember(p => p.ParameterNameAr, options => { options.Ignore(); })
                          .ForMember(p => p.ParameterType, options => { options.Ignore(); })

                .ForMember(p => p.OrderNo, options => { options.Ignore(); });





            // Element map for RecruitJobOfferParameters in the inbound job map; both parents are
            // ignored.
            cfg.CreateMap<RecruitJobOfferParameterModel, Rec_RecruitJobOfferParameter>()
                .ForMember(p => p.Rec_JobOfferParameter, options => { options.Ignore(); })
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            // ParameterType, Name and Arabic_Name stay default on each outbound item.
            cfg.CreateMap<Rec_RecruitJobOfferParameter, RecruitJobOfferParameterModel>()
                .ForMember(p => p.ParameterType, options => { options.Ignore(); })
                .ForMember(p => p.Name, options => { options.Ignore(); })
                       .ForMember(p => p.Arabic_Name, options => { options.Ignore(); });




            // Job roles and job types share one shape: inbound ignores Rec_RecruitJob, and
            // outbound ignores nothing.
            cfg.CreateMap<JobRoleModel, Rec_JobRole>()
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            cfg.CreateMap<Rec_JobRole, JobRoleModel>();





            cfg.CreateMap<JobTypeModel, Rec_JobType>()
                .ForMember(p => p.Rec_RecruitJob, options => { options.Ignore(); });

            cfg.CreateMap<Rec_JobType, JobTypeModel>();




            // Stage evaluations, parameter type and choices are all ignored, so choices set on the
            // model are not written through this map.
            cfg.CreateMap<EvaluationParameterModel, Rec_EvaluationParameter>()
                .ForMember(p => p.Rec_EvaluationInterviewStage, options => { options.Ignore(); })
                .ForMember(p => p.Rec_ParameterType, options => { options.Ignore(); })
                .ForMember(p => p.Rec_EvaluationParameterChoice, options => { options.Ignore(); });

            // EvaluationParameterChoice is filled from Rec_EvaluationParameterChoice through the
            // choice map below. IsSelected, EvaluationInterviewStageCode, ParameterName and
            // IsParameterUsed stay default.
            cfg.CreateMap<Rec_EvaluationParameter, EvaluationParameterModel>()
                .ForMember(p => p.IsSelected, options => { options.Ignore(); })
                .ForMember(p => p.EvaluationInterviewStageCode, options => { options.Ignore(); })
                .ForMember(p => p.ParameterName, options => { options.Ignore(); })
                .ForMember(p => p.IsParameterUsed, options => { options.Ignore(); })
                .ForMember(p => p.EvaluationParameterChoice, options => { options.MapFrom(x => x.Rec_EvaluationParameterChoice); });




            // Rec_JobOfferParameter is ignored, so a parameter group maps without its parameters.
            cfg.CreateMap<JobOfferParameterGroupModel, Rec_JobOfferParameterGroup>()
                .ForMember(p => p.Rec_JobOfferParameter, options => { options.Ignore(); });




            // Endorsement maps ignore nothing in either direction, so every destination member on
            // each side needs a same-named source member.
            cfg.CreateMap<EndorsementModel, Rec_Endorsement>();
            cfg.CreateMap<Rec_Endorsement, EndorsementModel>();


            // Ignores the evaluation parameters that use the type.
            cfg.CreateMap<ParameterTypeModel, Rec_ParameterType>()
                .ForMember(p => p.Rec_EvaluationParameter, options => { options.Ignore(); });

            cfg.CreateMap<Rec_ParameterType, ParameterTypeModel>();



            // Ignores the owning parameter, so a choice maps on its own.
            cfg.CreateMap<EvaluationParameterChoiceModel, Rec_EvaluationParameterChoice>()
                 .ForMember(p => p.Rec_EvaluationParameter, options => { options.Ignore(); });

            cfg.CreateMap<Rec_EvaluationParameterChoice, EvaluationParameterChoiceModel>();



            // Content stays default after mapping.
            cfg.CreateMap<Rec_RecruitRequiredFiles, RecruitRequiredFileModel>()
              .ForMember(p => p.Content, options => { options.Ignore(); });


            // Ignores Rec_HirinigRequiredFiles, so a required-file definition maps without the
            // hiring files that use it.
            cfg.CreateMap<RecruitRequiredFileModel, Rec_RecruitRequiredFiles>()
              .ForMember(p => p.Rec_HirinigRequiredFiles, options => { options.Ignore(); });







            // Content and Filebase64 get no value from this map and stay default.
            cfg.CreateMap<Rec_JobApplyingStageFiles, JobApplyingStageFilesModel>()
                .ForMember(p => p.Content, options => { options.Ignore(); })
                .ForMember(p => p.Filebase64, options => { options.Ignore(); });


            // Ignores the owning stage on the way in.
            cfg.CreateMap<JobApplyingStageFilesModel, Rec_JobApplyingStageFiles>()
                .ForMember(p => p.Rec_JobApplyingStages, options => { options.Ignore(); });





            // Element map for HirinigRequiredFiles in the hiring details map. Both parents are
            // ignored, so each file row gets only name-matched members.
            cfg.CreateMap<HirinigRequiredFilesModel, Rec_HirinigRequiredFiles>()
                .ForMember(p => p.Rec_HirinigDetails, options => { options.Ignore(); })
                   .ForMember(p => p.Rec_RecruitRequiredFiles, options => { options.Ignore(); });

            cfg.CreateMap<Rec_HirinigRequiredFiles, HirinigRequiredFilesModel>()
                   .ForMember(p => p.RequiredFileName, options => { options.Ignore(); })
                   .ForMember(p => p.FileName, options => { options.Ignore(); });

            // Both Position and the template are ignored, so a template-position link maps only
            // its name-matched members.
            cfg.CreateMap<QuestionTemplatePositionsModel, Rec_QuestionTemplatePositions>()
                  .ForMember(p => p.Position, options => { options.Ignore(); })
                   .ForMember(p => p.Rec_QuestionTemplate, options => { options.Ignore(); });
            cfg.CreateMap<Rec_QuestionTemplatePositions, QuestionTemplatePositionsModel>();



            // The answer-kind maps in this group share one shape. Each inbound map ignores
            // Rec_RecruitJobQuestion, so an answer never builds its question object. The outbound
            // maps here ignore nothing.
            cfg.CreateMap<RecruitClosedAnswerModel, Rec_RecruitClosedAnswer>()
         .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); });
            cfg.CreateMap<Rec_RecruitClosedAnswer, RecruitClosedAnswerModel>();


            cfg.CreateMap<RecruitMultiChoiceAnswerModel, Rec_RecruitMultiChoiceAnswer>()
         .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); });
            cfg.CreateMap<Rec_RecruitMultiChoiceAnswer, RecruitMultiChoiceAnswerModel>();


            cfg.CreateMap<RecruitDateRangeAnswerModel, Rec_RecruitDateRangeAnswer>()
       .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); });
            cfg.CreateMap<Rec_RecruitDateRangeAnswer, RecruitDateRangeAnswerModel>();


            cfg.CreateMap<RecruitNumRangeAnswerModel, Rec_RecruitNumRangeAnswer>()
       .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); });
            cfg.CreateMap<Rec_RecruitNumRangeAnswer, RecruitNumRangeAnswerModel>();


            cfg.CreateMap<RecruitRatingAnswerModel, Rec_RecruitRatingAnswer>()
       .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); });
            cfg.CreateMap<Rec_RecruitRatingAnswer, RecruitRatingAnswerModel>();

            // Ranking answers ignore Rec_RecruitJobQuestion on the way in, like the other answer
            // kinds.
            cfg.CreateMap<RecruitRankingAnswerModel, Rec_RecruitRankingAnswer>()
       .ForMember(p => p.Rec_RecruitJobQuestion, options => { options.Ignore(); });

            // Nothing is ignored, so every Rec_ForeignerJobStages member must match a model member
            // by name.
            cfg.CreateMap<ForeignerJobStagesModel, Rec_ForeignerJobStages>();
            // IsSelected, PersonalInterviewStageName, UserCodeResponsibleList, CantChange, Name
            // and Arabic_Name stay default after mapping.
            cfg.CreateMap<Rec_ForeignerJobStages, ForeignerJobStagesModel>()
                .ForMember(p => p.IsSelected, options => { options.Ignore(); })
                .ForMember(p => p.PersonalInterviewStageName, options => { options.Ignore(); })
                .ForMember(p => p.UserCodeResponsibleList, options => { options.Ignore(); })
                  .ForMember(p => p.CantChange, options => { options.Ignore(); })
                  .ForMember(p => p.Name, options => { options.Ignore(); })
                   .ForMember(p => p.Arabic_Name, options => { options.Ignore(); });


        }
    }
}
