/*
 * Reads and writes recruitment job postings and their child rows through one shared Entity
 * Framework context, mapping entities to view models with AutoMapper or with direct LINQ
 * projections. The write methods (Add, Edit, Remove, DeleteAllRecruitJobs,
 * AddRecruitJobOnlineColumns and PublishOnline) only stage changes on the context, so a caller
 * must call SaveChanges afterwards; AddWithIdentity is the one write that saves at once. The
 * eligibility checks compare a foreign applicant's country, nationality and education rows against
 * the lists attached to a job. The search methods build filtered IQueryable chains and project
 * them to localized names chosen by the language argument. One query skips EF and runs
 * parameterized SQL through Dapper on the context's connection string.
 */
using AutoMapper;
using DAL.Base45;
using Models.Base;
using Models.Common;
using Models.Recruitment;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using DALTATOWeb.Helper;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;


namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Three members, AddRange, RemoveRange and the paged GetAll, throw NotSupportedException on
    /// every call, so callers of the interface must not rely on them here.
    /// </summary>
    public class RecruitJobRepository : IRecruitJobRepository
    {
        /// <summary>
        /// Every method uses this one context, so entities loaded by one call stay tracked for
        /// later calls on the same instance, and staged changes from several calls are written
        /// together by a single SaveChanges.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public RecruitJobRepository(RecruitmentEntities context)
        {
            // The context comes from the caller and this class never disposes it, so its lifetime
            // and the final SaveChanges belong to whoever created it.
            this._context = context;
        }

        #region Basic Operations

        /// <summary>
        /// Eager-loads the job's stages, countries, nationalities and educations in one query so
        /// AutoMapper can fill those lists, then runs a second query for the offer parameters.
        /// </summary>
        public RecruitJobModel GetById(int id, Languages languageId)
        {
            var viewModel = Mapper.Map<Rec_RecruitJob, RecruitJobModel>
                (_context.Rec_RecruitJob.Include(x => x.Rec_RecruitJobStages).Include(x => x.Rec_RecruitJobCountry)
                .Include(x => x.Rec_RecruitJobNationalities).Include(x => x.Rec_RecruitJobEducations)

                .FirstOrDefault(x => x.RecruitJobCode == id));

            // Offer parameters are projected straight to models, taking both the Arabic and the
            // English name from the linked parameter definition, and this list replaces whatever
            // the mapper put in RecruitJobOfferParameters.
            viewModel.RecruitJobOfferParameters = _context.Rec_RecruitJobOfferParameter
                                      .Where(p => p.RecruitJobCode == id)
                                      .Select(p => new RecruitJobOfferParameterModel
                                      {
                                          JobOfferParameterCode = p.JobOfferParameterCode,
                                          Arabic_Name = p.Rec_JobOfferParameter.Arabic_Name,
                                          Name = p.Rec_JobOfferParameter.Name
                                      }).ToList();

            return viewModel;
        }

        /// <summary>
        /// Uses Find, which checks entities already tracked by the context before going to the
        /// database, and requests no related collections, so it returns just the job's own columns.
        /// </summary>
        public RecruitJobModel GetByIdForLog(int id)
        {
            return Mapper.Map<Rec_RecruitJob, RecruitJobModel>
              (_context.Rec_RecruitJob.Find(id));
        }

        /// <summary>
        /// Materializes every job row with ToList before mapping, so the whole table is loaded with
        /// no filter or paging.
        /// </summary>
        public IEnumerable<RecruitJobModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_RecruitJob>, IEnumerable<RecruitJobModel>>(
                _context.Rec_RecruitJob.ToList());
        }

        /// <summary>
        /// Only marks the mapped entity as added; no row exists and no generated code is known
        /// until the caller saves. AddWithIdentity is the variant that saves and returns the new
        /// code.
        /// </summary>
        public void Add(RecruitJobModel entityModel)
        {
            var entity = Mapper.Map<RecruitJobModel, Rec_RecruitJob>(entityModel);
            _context.Rec_RecruitJob.Add(entity);
        }

        public bool CheckEmployeeRecruitJobCountry(int forignerUser, int recruitJobCode)
        {
            // Looks up the applicant's country from their recruit-employee row and returns true
            // only if that country is listed for the job. Unlike the nationality and education
            // checks, a job with no country rows makes this return false.
            var countryCode = _context.Rec_RecruitEmployee.FirstOrDefault(p => p.ForeignerUserCode == forignerUser).CountryCode;
            return _context.Rec_RecruitJobCountry.Any(p => p.RecruitJobCode == recruitJobCode && p.CountryCode == countryCode);
        }

        public bool CheckEmployeeRecruitJobEducationStatus(int forignerUser, int recruitJobCode)
        {
            // The education rule applies only when the job lists at least one education status and
            // IgnoreEducationStatus is off; otherwise the applicant passes.
            var recruitJob = _context.Rec_RecruitJob.Include(p => p.Rec_RecruitJobEducations).Where(p => p.RecruitJobCode == recruitJobCode).FirstOrDefault();
            if (recruitJob.Rec_RecruitJobEducations.Count > 0 && !recruitJob.IgnoreEducationStatus)
            {
                var recruitEmployeeCode = _context.Rec_RecruitEmployee.FirstOrDefault(p => p.ForeignerUserCode == forignerUser).RecruitEmployeeCode;
                var recruitEmployeeEducations = _context.Rec_RecruitEmployeeEducation.Where(p => p.RecruitEmployeeCode == recruitEmployeeCode).Select(p => p.EducationStatusCode).ToList();

                // Passes when the two sets share at least one code. Example: the job lists
                // statuses 2 and 4 and the applicant holds 4, so Any finds 4 and the result is
                // true; if the applicant held only 3 it would be false.
                return _context.Rec_RecruitJobEducations.Where(p => p.RecruitJobCode == recruitJobCode).Select(p => p.EducationStatusCode).ToList().Any(item => recruitEmployeeEducations.Contains(item));
            }
            return true;
        }

        public bool CheckEmployeeRecruitJobNationalities(int forignerUser, int recruitJobCode)
        {
            // Counts the job's nationality rows first, because an empty list means the job is open
            // to every nationality and the method returns true without reading the applicant.
            var recruitJobNationalities = _context.Rec_RecruitJob.Include(p => p.Rec_RecruitJobNationalities).Where(p => p.RecruitJobCode == recruitJobCode).FirstOrDefault().Rec_RecruitJobNationalities.Count;
            if (recruitJobNationalities > 0)
            {
                var nationalityCode = _context.Rec_RecruitEmployee.FirstOrDefault(p => p.ForeignerUserCode == forignerUser).NationalityCode;
                // With a non-empty list, the applicant's single nationality code must appear among
                // the job's rows for the job code.
                return _context.Rec_RecruitJobNationalities.Any(p => p.RecruitJobCode == recruitJobCode && p.NationalityCode == nationalityCode);

            }
            return true;
        }

        /// <summary>
        /// Maps an information-type code to the matching applicant child table and returns true
        /// when the applicant has at least one row there, so a caller can tell whether a required
        /// section of the profile is filled in.
        /// </summary>
        public bool CheckEmployeeRecruitInformation(int recruitEmployeeCode, int employeeInfoTypeCode)
        {
            if (employeeInfoTypeCode == (int)EmployeeInformationType.Contacts)
            {
                return _context.Rec_RecruitEmployeeContact.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            else if (employeeInfoTypeCode == (int)EmployeeInformationType.Experiences)
            {
                return _context.Rec_RecruitEmployeeExperiance.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            else if (employeeInfoTypeCode == (int)EmployeeInformationType.EducationQuals)
            {
                return _context.Rec_RecruitEmployeeEducation.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            else if (employeeInfoTypeCode == (int)EmployeeInformationType.BestSkills)
            {
                return _context.Rec_RecruitEmployeeSkill.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            else if (employeeInfoTypeCode == (int)EmployeeInformationType.Courses)
            {
                return _context.Rec_RecruitEmployeeTraining.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            else if (employeeInfoTypeCode == (int)EmployeeInformationType.AwardsAndCertificates)
            {
                return _context.Rec_RecruitEmployeeCertificate.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            else if (employeeInfoTypeCode == (int)EmployeeInformationType.ConnectionInformations)
            {
                return _context.Rec_RecruitEmployeeReference.Any(p => p.RecruitEmployeeCode == recruitEmployeeCode);
            }

            // A type code that matches none of the seven branches is treated as satisfied.
            return true;
        }

        /// <summary>
        /// Saves at once so the database assigns the key, then copies the key back onto the passed
        /// model; the return value is the row count from SaveChanges, not the new code.
        /// </summary>
        public int AddWithIdentity(RecruitJobModel entityModel)
        {

            var entity = Mapper.Map<RecruitJobModel, Rec_RecruitJob>(entityModel);
            _context.Rec_RecruitJob.Add(entity);
            var rowAffected = _context.SaveChanges();
            // Reading entity.RecruitJobCode only works after SaveChanges, because that is when EF
            // writes the generated key into the tracked entity.
            entityModel.RecruitJobCode = entity.RecruitJobCode;
            return rowAffected;
        }

        public void AddRange(IEnumerable<RecruitJobModel> entities)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Loads the tracked job with all five child collections, updates its scalar columns
        /// depending on whether anyone has applied, then replaces each child collection wholesale.
        /// Single throws when no job has the model's code.
        /// </summary>
        public void Edit(RecruitJobModel entityModel)
        {

            var currentEntity = _context.Rec_RecruitJob
                .Include(p => p.Rec_RecruitJobStages)
                .Include(p => p.Rec_RecruitJobOfferParameter)
                .Include(p => p.Rec_RecruitJobCountry)
                .Include(p => p.Rec_RecruitJobEducations)
                .Include(p => p.Rec_RecruitJobNationalities)
                .Single(p => p.RecruitJobCode == entityModel.RecruitJobCode);

            // The job's main fields are locked once any application exists; only the visibility
            // flags can change after that.
            if (!IsRecJobInApplyForJob(entityModel.RecruitJobCode.GetValueOrDefault()))
            {
                // With no applications, SetValues copies every property of the model whose name
                // matches an entity property onto the tracked entity, so all matching scalar
                // columns take the model's values.
                _context.Entry(currentEntity).CurrentValues.SetValues(entityModel);
            }
            else
            {
                // After applications exist, only OnlineStatus and ShowConditionJob are taken from
                // the model and just those two properties are flagged as modified, so other model
                // values are not written.
                currentEntity.OnlineStatus = entityModel.OnlineStatus;
                currentEntity.ShowConditionJob = entityModel.ShowConditionJob;
                _context.Rec_RecruitJob.Attach(currentEntity);
                _context.Entry(currentEntity).Property(x => x.OnlineStatus).IsModified = true;
                _context.Entry(currentEntity).Property(x => x.ShowConditionJob).IsModified = true;
            }

            // Each child set follows the same pattern: remove every existing row loaded by the
            // Include above, then add fresh entities mapped from the model. A child left out of
            // the model's list is therefore deleted when the caller saves.
            _context.Rec_RecruitJobStages.RemoveRange(currentEntity.Rec_RecruitJobStages);
            var resultStages = Mapper.Map<List<RecruitJobStagesModel>, IEnumerable<Rec_RecruitJobStages>>(entityModel.RecruitJobStages);
            _context.Rec_RecruitJobStages.AddRange(resultStages);


            _context.Rec_RecruitJobOfferParameter.RemoveRange(currentEntity.Rec_RecruitJobOfferParameter);
            var resultJobOfferParameter = Mapper.Map<IEnumerable<RecruitJobOfferParameterModel>, IEnumerable<Rec_RecruitJobOfferParameter>>(entityModel.RecruitJobOfferParameters);
            _context.Rec_RecruitJobOfferParameter.AddRange(resultJobOfferParameter);

            //RecruitJobCountries
            _context.Rec_RecruitJobCountry.RemoveRange(currentEntity.Rec_RecruitJobCountry);
            var resultRecruitJobCountries = Mapper.Map<IEnumerable<RecruitJobCountryModel>, IEnumerable<Rec_RecruitJobCountry>>(entityModel.RecruitJobCountries);
            _context.Rec_RecruitJobCountry.AddRange(resultRecruitJobCountries);

            //RecruitJobEducations
            _context.Rec_RecruitJobEducations.RemoveRange(currentEntity.Rec_RecruitJobEducations);
            var resultRecruitJobEducations = Mapper.Map<IEnumerable<RecruitJobEducationModel>, IEnumerable<Rec_RecruitJobEducations>>(entityModel.RecruitJobEducations);
            _context.Rec_RecruitJobEducations.AddRange(resultRecruitJobEducations);

            //RecruitJobNationalities
            _context.Rec_RecruitJobNationalities.RemoveRange(currentEntity.Rec_RecruitJobNationalities);
            var resultRecruitJobNationalities = Mapper.Map<IEnumerable<RecruitJobNationalityModel>, IEnumerable<Rec_RecruitJobNationalities>>(entityModel.RecruitJobNationalities);
            _context.Rec_RecruitJobNationalities.AddRange(resultRecruitJobNationalities);

            // Makes the context compare tracked entities with their original values now, so the
            // staged removals, additions and property edits are all recorded before the caller
            // saves.
            _context.ChangeTracker.DetectChanges();
        }

        public List<ApplyForJobModel> ApplyForJobList(int recruitJobCode)
        {
            return Mapper.Map<List<Rec_ApplyForJob>, List<ApplyForJobModel>>(_context.Rec_ApplyForJob.Where(p => p.RecruitJobCode == recruitJobCode).ToList());
        }

        /// <summary>
        /// True as soon as at least one application row points at this job, whatever its state;
        /// Edit uses it to decide how much of the job may change.
        /// </summary>
        public bool IsRecJobInApplyForJob(int recruitJobCode)
        {
            return _context.Rec_ApplyForJob.Any(p => p.RecruitJobCode == recruitJobCode);
        }
        /// <summary>
        /// Narrower than IsRecJobInApplyForJob: only applications whose IsSubmitted is true count.
        /// </summary>
        public bool IsRecJobSubmitedInApplyForJob(int recruitJobCode)
        {
            return _context.Rec_ApplyForJob.Any(p => p.RecruitJobCode == recruitJobCode && p.IsSubmitted==true);
        }

        /// <summary>
        /// True when at least one application for the job has the Evaluated evaluation status.
        /// </summary>
        public bool IsRecJobInApplyStages(int recruitJobCode)
        {
            return _context.Rec_ApplyForJob.Any(p => p.RecruitJobCode == recruitJobCode && p.EvaluationStatus== (int)EvaluationStatusType.Evaluated);
        }

        /// <summary>
        /// True when at least one application for the job has HaveOffers set.
        /// </summary>
        public bool IsRecJobInOffers(int recruitJobCode)
        {
            return _context.Rec_ApplyForJob.Any(p => p.RecruitJobCode == recruitJobCode && p.HaveOffers == true);
        }

        /// <summary>
        /// Loads the job with its dependent collections, stages the removal of each collection and
        /// then of the job itself. Single throws if the code matches no job.
        /// </summary>
        public void Remove(int id)
        {
            var toBeRemovedEntity = _context.Rec_RecruitJob.Include(p => p.Rec_RecruitJobStages).Include(p => p.Rec_RecruitJobQuestion).Include(p => p.Rec_JobApplyingStages)
                            .Include(p => p.Rec_JobOffer).Include(p => p.Rec_ApplyForJob).Include(p => p.Rec_RecruitJobAnswer)
                            .Include(p => p.Rec_RecruitJobOfferParameter).Include(p => p.Rec_RecruitJobCountry)
                            .Single(p => p.RecruitJobCode == id);

            // Child rows are removed before the parent so the rows that reference the job are also
            // marked for deletion when the caller saves.
            _context.Rec_ApplyForJob.RemoveRange(toBeRemovedEntity.Rec_ApplyForJob);
            _context.Rec_RecruitJobQuestion.RemoveRange(toBeRemovedEntity.Rec_RecruitJobQuestion);
            _context.Rec_RecruitJobStages.RemoveRange(toBeRemovedEntity.Rec_RecruitJobStages);
            _context.Rec_JobApplyingStages.RemoveRange(toBeRemovedEntity.Rec_JobApplyingStages);
            _context.Rec_JobOffer.RemoveRange(toBeRemovedEntity.Rec_JobOffer);
            _context.Rec_RecruitJobAnswer.RemoveRange(toBeRemovedEntity.Rec_RecruitJobAnswer);
            _context.Rec_RecruitJobOfferParameter.RemoveRange(toBeRemovedEntity.Rec_RecruitJobOfferParameter);
            _context.Rec_RecruitJobCountry.RemoveRange(toBeRemovedEntity.Rec_RecruitJobCountry);

            _context.Rec_RecruitJob.Remove(toBeRemovedEntity);

        }

        public void RemoveRange(IEnumerable<RecruitJobModel> entities)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region OnlineApplying
        /// <summary>
        /// Returns one page of jobs for the admin list, with names in Arabic or English according
        /// to languageId.
        /// </summary>
        public PagingResult<RecruitJobModel> GetRecruitJobDetial(Languages languageId, RecruitJobSearch search, PagingRequest pagingRequest)
        {

            // When the caller gave no sort, newest jobs come first by CreationDate; this writes
            // the default into the passed pagingRequest, so the caller sees it afterwards.
            if (pagingRequest.Sort == null)
            {
                var sortList = new SortObject()
                {
                    ColumnName = "CreationDate",
                    SortDirection = SortDirection.Descending
                };
                pagingRequest.Sort = new[] { sortList };
            }

            // The projection runs inside the database query, and ToPagingResult receives the same
            // request that now carries the sort.
            return GetAllQueryable(search, pagingRequest).Select(p => new RecruitJobModel
            {

                RecruitJobCode = p.RecruitJobCode,
                JobCategoryCode = p.JobCategoryCode,
                JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
                PositionName = languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name,
                ContractCode = p.ContractCode,
                WorkSiteName = languageId == Languages.Arabic ? p.Rec_WorkSite.Arabic_Name : p.Rec_WorkSite.Name,
                GenderCode = p.GenderCode,
                OnlineStatus = p.OnlineStatus,
                ShowConditionJob = p.ShowConditionJob,
                CreationDate = p.CreationDate


            }).ToPagingResult(pagingRequest);
        }
        /// <summary>
        /// Builds an unexecuted filter over all jobs so callers can project and page it. Advanced
        /// search narrows by category, position, role and work site; quick search matches free
        /// text; quick search with empty text returns every job.
        /// </summary>
        public IQueryable<Rec_RecruitJob> GetAllQueryable(RecruitJobSearch search, PagingRequest pagingRequest)
        {

            IQueryable<Rec_RecruitJob> lstEntities = _context.Rec_RecruitJob.AsQueryable();

            if (!search.IsQuickSearch)
            {
                // Each Where passes every row when its search value is null, so only the fields
                // the user filled in narrow the result. Example: only SrchWorkSiteCode = 7 keeps
                // jobs at work site 7.
                lstEntities = lstEntities.AsQueryable().
                Where(p => search.SrchJobCategoryCode == null || p.JobCategoryCode == search.SrchJobCategoryCode).
                Where(p => search.SrchPositionCode == null || p.PositionCode == search.SrchPositionCode).
                Where(p => search.SrchJobRoleCode == null || p.JobRoleCode == search.SrchJobRoleCode).
                Where(p => search.SrchWorkSiteCode == null || p.WorkSiteCode == search.SrchWorkSiteCode);
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Used only when quick search is on and text was entered.
                lstEntities = ApplayQuickSearch(search, lstEntities);

            }
            return lstEntities;
        }
        /// <summary>
        /// A job matches when the search text appears in the Arabic or English name of its
        /// position, job category or work site; any one of the six fields is enough.
        /// </summary>
        private IQueryable<Rec_RecruitJob> ApplayQuickSearch(RecruitJobSearch search, IQueryable<Rec_RecruitJob> lstEntities)
        {

            lstEntities = lstEntities.AsQueryable().
               Where(p => p.Position.Arabic_Name.Contains(search.SrchQuickSearch) || p.Position.Name.Contains(search.SrchQuickSearch) ||
                          p.Rec_JobCategory.Name.Contains(search.SrchQuickSearch) || p.Rec_JobCategory.Arabic_Name.Contains(search.SrchQuickSearch) ||
                          p.Rec_WorkSite.Name.Contains(search.SrchQuickSearch) || p.Rec_WorkSite.Arabic_Name.Contains(search.SrchQuickSearch)
                          );
            return lstEntities;

        }

        /// <summary>
        /// Public job search: every filter is optional, and the result carries localized names,
        /// education statuses and whether the closing date may be shown.
        /// </summary>
        public IEnumerable<RecruitJobModel> SearchOnlineJobs(Languages languageId, RecruitOnlineJobSearch jobSearch)
        {

            // Null lists become empty lists so the query can test Any(); an empty list means no
            // filter on that field.
            List<int?> recruitJobCodelst = jobSearch.SrchRecruitJobCodelst ?? new List<int?>();
            List<int?> jobCategoryCodelst = jobSearch.SrchJobCategoryCodelst ?? new List<int?>();
            List<int?> jobRoleCodelst = jobSearch.SrchJobRoleCodelst ?? new List<int?>();
            List<int?> jobTypeCodelst = jobSearch.SrchJobTypeCodelst ?? new List<int?>();
            List<int?> workSiteCodelst = jobSearch.SrchWorkSiteCodelst ?? new List<int?>();
            List<int?> educationStatusCodelst = jobSearch.SrchEducationStatusCodelst ?? new List<int?>();

            // Each list filter keeps a job only when its code is in the list. Example:
            // SrchJobCategoryCodelst = [3, 5] keeps categories 3 and 5. The education filter is
            // added only when codes were given and keeps a job that lists any of them.
            // WorkSiteName is the country name, a dash, then the address; Negotiable falls back to
            // false when null. ShowLastApplayDate is true only when the job has an
            // AdvertisementClosing online-column row with IsOnline set.
            return _context.Rec_RecruitJob
                .Include(x => x.Rec_RecruitJobOnlineColumn)
                .Include(p => p.Rec_RecruitJobOnlineColumn.Select(x => x.Rec_ShowOnlineRecruitColumn))
                .Include(p => p.Rec_RecruitJobEducations.Select(e => e.EducationStatu))
                .Where(p => jobSearch.SrchJobCode == null || p.RecruitJobCode == jobSearch.SrchJobCode)
                .Where(p => jobSearch.SrchOnlineStatus == null || p.OnlineStatus == jobSearch.SrchOnlineStatus)
                .Where(p => !recruitJobCodelst.Any() || recruitJobCodelst.Contains(p.RecruitJobCode))
                .Where(p => !jobCategoryCodelst.Any() || jobCategoryCodelst.Contains(p.JobCategoryCode))
                .Where(p => !jobRoleCodelst.Any() || jobRoleCodelst.Contains(p.JobRoleCode))
                .Where(p => !jobTypeCodelst.Any() || jobTypeCodelst.Contains(p.JobTypeCode))
                .Where(p => !workSiteCodelst.Any() || workSiteCodelst.Contains(p.WorkSiteCode))
                .WhereIf(educationStatusCodelst.Any(), p => p.Rec_RecruitJobEducations.Select(x => x.EducationStatusCode).ToList().Any(item => educationStatusCodelst.Contains(item)))
                .Select(p => new RecruitJobModel
                {
                    RecruitJobCode = p.RecruitJobCode,
                    PositionName = languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name,
                    JobDescription = string.IsNullOrEmpty(p.JobDescription) ? string.Empty : p.JobDescription,
                    WorkSiteName = (languageId == Languages.Arabic ? p.Rec_WorkSite.Country.Arabic_Name : p.Rec_WorkSite.Country.Name) + " - " + (p.Rec_WorkSite.WorkSiteAddress),
                    JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
                    JobRoleName = languageId == Languages.Arabic ? p.Rec_JobRole.Arabic_Name : p.Rec_JobRole.Name,
                    JobTypeName = languageId == Languages.Arabic ? p.Rec_JobType.Arabic_Name : p.Rec_JobType.Name,
                    RecruitJobEducations = p.Rec_RecruitJobEducations.Select(e => new RecruitJobEducationModel
                    {
                        RecruitJobEducationCode = e.RecruitJobEducationCode,
                        RecruitJobCode = e.RecruitJobCode,
                        EducationStatusCode = e.EducationStatusCode,
                        EducationStatu = new EducationStatusModel
                        {
                            EducationStatusCode = e.EducationStatu.EducationStatusCode,
                            Name = languageId == Languages.Arabic ? e.EducationStatu.Arabic_Name : e.EducationStatu.Name
                        }
                    }).ToList(),
                    GenderCode = p.GenderCode,
                    ContractName = languageId == Languages.Arabic ? p.Contract.Arabic_Name : p.Contract.Name,
                    JobSalaryFrom = p.JobSalaryFrom,
                    JobSalaryTo = p.JobSalaryTo,
                    Negotiable = p.Negotiable ?? false,
                    LastApplayDate = p.LastApplayDate,
                    FilePath = p.FilePath,
                    FromExperience = p.FromExperience,
                    ToExperience = p.ToExperience,
                    ShowLastApplayDate = p.Rec_RecruitJobOnlineColumn.Any(c => c.RecruitColumnCode == (int)EnumRecruitVisibilityAdvertisementColumn.AdvertisementClosing && c.IsOnline)
                }).ToList();
        }
        /// <summary>
        /// Returns only jobs that are both online and active, with raw codes and education status
        /// codes instead of names.
        /// </summary>
        public List<RecruitJobModel> FlutterSearchOnlineJobs()
        {
            return _context.Rec_RecruitJob.
                Where(x=> x.OnlineStatus && x.Status==(int)RecruitJobStatus.Active).
                Select(p => new RecruitJobModel
                {
                    RecruitJobCode = p.RecruitJobCode,
                    JobCategoryCode = p.JobCategoryCode,
                    JobRoleCode = p.JobRoleCode,
                    JobTypeCode = p.JobTypeCode,
                    WorkSiteCode = p.WorkSiteCode,
                    RecruitJobEducations = p.Rec_RecruitJobEducations.Select(e => new RecruitJobEducationModel
                    {
                        EducationStatusCode = e.EducationStatusCode,
                    }).ToList(),
                }).ToList();

        }

        /// <summary>
        /// Full detail for one job with localized names; Single throws when the code matches no
        /// job. WorkSiteName is country, city and address joined by dashes. For non-Arabic
        /// languages the description is JobDescriptionEn, falling back to JobDescription when the
        /// English text is null.
        /// </summary>
        public RecruitJobModel GetJobDetails(int id, Languages languageId)
        {
            return _context.Rec_RecruitJob.Where(p => p.RecruitJobCode == id).Select(p => new RecruitJobModel
            {

                RecruitJobCode = p.RecruitJobCode,
                JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
                JobRoleName = languageId == Languages.Arabic ? p.Rec_JobRole.Arabic_Name : p.Rec_JobRole.Name,
                JobTypeName = languageId == Languages.Arabic ? p.Rec_JobType.Arabic_Name : p.Rec_JobType.Name,
                PositionName = languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name,
                ContractName = languageId == Languages.Arabic ? p.Contract.Arabic_Name : p.Contract.Name,
                WorkSiteName = (languageId == Languages.Arabic ? p.Rec_WorkSite.Country.Arabic_Name : p.Rec_WorkSite.Country.Name) + " - " + (languageId == Languages.Arabic ? p.Rec_WorkSite.City.Arabic_Name : p.Rec_WorkSite.City.Name) + " - " + p.Rec_WorkSite.WorkSiteAddress,
                GenderCode = p.GenderCode,
                ConstantJobLocation = p.ConstantJobLocation,
                InternalJob = p.InternalJob,
                MinWorkingHours = p.MinWorkingHours,
                MaxWorkingHours = p.MaxWorkingHours,
                JobSalaryFrom = p.JobSalaryFrom,
                JobSalaryTo = p.JobSalaryTo,
                LastApplayDate = p.LastApplayDate,
                JobDescription = languageId == Languages.Arabic ? p.JobDescription : p.JobDescriptionEn == null ? p.JobDescription : p.JobDescriptionEn,
                Negotiable = p.Negotiable ?? false,
                AvailablePositions = p.AvailablePositions,
                FilePath = p.FilePath,
                PositionCode=p.PositionCode,
                FromExperience = p.FromExperience,
                ToExperience = p.ToExperience,



            }).Single();
        }

        /// <summary>
        /// Lists active jobs as dropdown items whose label is the position name, a dash and the
        /// last apply date in yyyy-MM-dd form.
        /// </summary>
        public IEnumerable<RecruitJobModel> OnlineJobs(Languages languageId)
        {
         
            // Only the code, both names and the date are fetched; the label is built after ToList
            // because string.Format cannot be translated to SQL by LINQ to Entities. A null date
            // formats as an empty string, leaving the label ending in a dash.
            var list = _context.Rec_RecruitJob.Where(p=>p.Status==(int)RecruitJobStatus.Active).OrderByDescending(p => p.LastApplayDate).
                Select(p => new
                {
                    RecruitJobCode = p.RecruitJobCode,
                    EnName = p.Position.Name,
                    ArName = p.Position.Arabic_Name,
                    LastApplayDate = p.LastApplayDate
                }).ToList().
                Select(p => new RecruitJobModel
                {
                    RecruitJobCode = p.RecruitJobCode,
                    PositionName = languageId == Languages.Arabic ? p.ArName + " - " + string.Format("{0:yyyy-MM-dd}", p.LastApplayDate) : p.EnName + " - " + string.Format("{0:yyyy-MM-dd}", p.LastApplayDate)
                }).
                OrderBy(p => p.PositionName);


            // The final order is alphabetical by the composed label; the earlier date ordering
            // only fixes the order in which rows are read.
            return list.ToList();
        }
        /// <summary>
        /// Active jobs sorted by localized position name, restricted to the given codes only when
        /// the list is non-null and non-empty.
        /// </summary>
        public IEnumerable<RecruitJobModel> OnlineJobsNotClose(Languages languageId,List<int?> recruitJobCode )
        {

            return _context.Rec_RecruitJob.WhereIf(recruitJobCode!=null && recruitJobCode.Count>0,p=> recruitJobCode.Contains(p.RecruitJobCode)).Where(p => p.Status == (int)RecruitJobStatus.Active).Select(p => new RecruitJobModel
            {
                RecruitJobCode = p.RecruitJobCode,
                PositionName = languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name,



            }).OrderBy(p => p.PositionName).ToList();
        }
        /// <summary>
        /// True when any online job has the same position, category and work site and its last
        /// apply date is on or after the given date. TruncateTime compares dates only, so a
        /// creationDate later on the closing day still counts.
        /// </summary>
        public bool IsRecuritJobActive(string positionCode, int jobCategoryCode, int workSiteCode, DateTime creationDate)
        {
            return _context.Rec_RecruitJob.Any(p => p.OnlineStatus && p.PositionCode == positionCode && p.JobCategoryCode == jobCategoryCode
                                                && p.WorkSiteCode == workSiteCode && DbFunctions.TruncateTime(p.LastApplayDate) >= DbFunctions.TruncateTime(creationDate));
        }
        /// <summary>
        /// Returns the localized position name of one job; Single throws when the code is unknown.
        /// </summary>
        public string GetJobName(int id, Languages languageId)
        {
            return _context.Rec_RecruitJob.Where(p => p.RecruitJobCode == id).Select(p => languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name).Single();
        }
        #endregion

        #region RecruitJobStages
        /// <summary>
        /// Builds the full interview stage picker for a job: stages already set on the job come
        /// back selected with their step numbers, and every other stage from the catalogue comes
        /// back unselected.
        /// </summary>
        public List<RecruitJobStagesModel> GetPersonalInterviewStagesRecJob(int recruitJobCode, Languages languageId)
        {

            if (recruitJobCode > 0)
            {
                var lstPersonalInterviewStage = _context.Rec_RecruitJobStages.Where(p => p.RecruitJobCode == recruitJobCode).Select(p => new RecruitJobStagesModel
                {
                    PersonalInterviewStageName = (languageId == Languages.Arabic) ? p.Rec_PersonalInterviewStages.Arabic_Name : p.Rec_PersonalInterviewStages.Name,
                    StepNumber = p.StepNumber,
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    UserCodeResponsibleInterview = p.UserCodeResponsibleInterview,
                    IsSelected = true
                }).ToList();

                lstPersonalInterviewStage.ForEach(x =>
                {
                    // The responsible interviewers are stored as comma-separated user codes; "4,7"
                    // becomes [4, 7], and an empty value becomes an empty list. Every piece must
                    // parse as an int.
                    x.UserCodeResponsibleList = string.IsNullOrEmpty(x.UserCodeResponsibleInterview) ? new List<int>() : x.UserCodeResponsibleInterview.Split(',').Select(int.Parse).ToList();
                });

                List<int> personalInterviewStageCodes = lstPersonalInterviewStage.Select(x => x.PersonalInterviewStageCode).ToList();

                // Catalogue stages not yet used by the job get StepNumber 100, so after sorting
                // they follow any configured stage whose step number is below 100.
                List<RecruitJobStagesModel> lstAdd = _context.Rec_PersonalInterviewStages.Where(x => !personalInterviewStageCodes.Contains(x.PersonalInterviewStageCode)).Select(p => new RecruitJobStagesModel
                {
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    IsSelected = false,
                    PersonalInterviewStageName = (languageId == Languages.Arabic) ? p.Arabic_Name : p.Name,
                    StepNumber = 100,
                }).ToList();
                lstAdd.AddRange(lstPersonalInterviewStage);

                // OrderBy is stable, so stages tied on step number keep list order, which puts
                // unselected stages ahead of selected ones that share the same number.
                return lstAdd.OrderBy(x => x.StepNumber).ToList();

            }
            else
            {
                // A code of zero or less is treated as a new job: every catalogue stage is
                // returned unselected with no responsible users.
                return _context.Rec_PersonalInterviewStages.Select(p => new RecruitJobStagesModel
                {
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    UserCodeResponsibleInterview = "",
                    IsSelected = false,
                    PersonalInterviewStageName = (languageId == Languages.Arabic) ? p.Arabic_Name : p.Name,
                    StepNumber = 100,
                }).ToList();

            }

        }

        /// <summary>
        /// Stages the deletion of every row in the applicant, application, offer, answer and job
        /// tables listed below. RemoveRange on a whole DbSet loads all its rows into the context
        /// first, and nothing is deleted until the caller saves.
        /// </summary>
        public void DeleteAllRecruitJobs()
        {
            try
            {

                _context.Rec_RecruitEmployeeUndeclaredPosition.RemoveRange(_context.Rec_RecruitEmployeeUndeclaredPosition);
                _context.Rec_RecruitEmployee.RemoveRange(_context.Rec_RecruitEmployee);
                _context.Rec_RecruitEmployeeCertificate.RemoveRange(_context.Rec_RecruitEmployeeCertificate);
                _context.Rec_RecruitEmployeeContact.RemoveRange(_context.Rec_RecruitEmployeeContact);
                _context.Rec_RecruitEmployeeEducation.RemoveRange(_context.Rec_RecruitEmployeeEducation);
                _context.Rec_RecruitEmployeeExperiance.RemoveRange(_context.Rec_RecruitEmployeeExperiance);
                _context.Rec_RecruitEmployeeReference.RemoveRange(_context.Rec_RecruitEmployeeReference);
                _context.Rec_RecruitEmployeeSkill.RemoveRange(_context.Rec_RecruitEmployeeSkill);
                _context.Rec_RecruitEmployeeTraining.RemoveRange(_context.Rec_RecruitEmployeeTraining);
                _context.Rec_RecruitJobAnswer.RemoveRange(_context.Rec_RecruitJobAnswer);
                _context.Rec_DateRangeAnswer.RemoveRange(_context.Rec_DateRangeAnswer);
                _context.Rec_MultiChoiceAnswer.RemoveRange(_context.Rec_MultiChoiceAnswer);
                _context.Rec_NumRangeAnswer.RemoveRange(_context.Rec_NumRangeAnswer);
                _context.Rec_JobOfferDetail.RemoveRange(_context.Rec_JobOfferDetail);
                _context.Rec_JobOffer.RemoveRange(_context.Rec_JobOffer);
                _context.Rec_JobApplyingStages.RemoveRange(_context.Rec_JobApplyingStages);
                _context.Rec_ApplyForJob.RemoveRange(_context.Rec_ApplyForJob);
                _context.Rec_HirinigDetails.RemoveRange(_context.Rec_HirinigDetails);
                _context.ForeignerAuditActions.RemoveRange(_context.ForeignerAuditActions);
                _context.Rec_ForeignerJobStages.RemoveRange(_context.Rec_ForeignerJobStages);
                _context.ForeignerUsers.RemoveRange(_context.ForeignerUsers);


                _context.Rec_RecruitJobNationalities.RemoveRange(_context.Rec_RecruitJobNationalities);
                _context.Rec_RecruitJobEducations.RemoveRange(_context.Rec_RecruitJobEducations);
                _context.Rec_RecruitJobOnlineColumn.RemoveRange(_context.Rec_RecruitJobOnlineColumn);
                _context.Rec_RecruitJobStages.RemoveRange(_context.Rec_RecruitJobStages);
                _context.Rec_JobApplyingStageEvaluation.RemoveRange(_context.Rec_JobApplyingStageEvaluation);
                _context.Rec_JobApplyingStageDetail.RemoveRange(_context.Rec_JobApplyingStageDetail);
                _context.Rec_RecruitJobQuestion.RemoveRange(_context.Rec_RecruitJobQuestion);
                _context.Rec_RecruitJob.RemoveRange(_context.Rec_RecruitJob);
                _context.Rec_JobOfferParameter.RemoveRange(_context.Rec_JobOfferParameter);

                _context.Rec_RecruitJobOfferParameter.RemoveRange(_context.Rec_RecruitJobOfferParameter);

                _context.Rec_RecruitJobCountry.RemoveRange(_context.Rec_RecruitJobCountry);
            }
            catch (Exception)
            {

                // Rethrows the same exception with its original stack trace, so callers see
                // exactly what RemoveRange raised.
                throw;
            }


        }

        /// <summary>
        /// Projects the job's offer parameters with both names, their type, and StepNumber taken
        /// from the parameter definition's OrderNo.
        /// </summary>
        public List<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode, Languages currentLanguage)
        {
            return _context.Rec_RecruitJobOfferParameter.Where(p => p.RecruitJobCode == recruitJobCode)
                .Select(p => new RecruitJobOfferParameterModel
                {
                    Name = p.Rec_JobOfferParameter.Name,
                    Arabic_Name = p.Rec_JobOfferParameter.Arabic_Name,
                    ParameterType = p.Rec_JobOfferParameter.ParameterType,
                    StepNumber = p.Rec_JobOfferParameter.OrderNo,
                    JobOfferParameterCode = p.JobOfferParameterCode
                }).ToList();
        }

        /// <summary>
        /// True when at least one application row exists for the job.
        /// </summary>
        public bool CheckJobHaveCandidates(int id)
        {
            return _context.Rec_ApplyForJob.Where(p => p.RecruitJobCode == id).Any();

        }

        /// <summary>
        /// Returns the job's stages with step number, stage code and the raw comma-separated
        /// interviewer codes, without names.
        /// </summary>
        public List<RecruitJobStagesModel> GetRecruitJobStages(int recruitJobCode)
        {
            return _context.Rec_RecruitJobStages.Where(p => p.RecruitJobCode == recruitJobCode).Select(p => new RecruitJobStagesModel
            {
                StepNumber = p.StepNumber,
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                UserCodeResponsibleInterview = p.UserCodeResponsibleInterview,
            }).ToList();

        }

        #endregion

        #region IRecruitmentRepository
        /// <summary>
        /// Always throws; paged listing is served by GetRecruitJobDetial.
        /// </summary>
        public PagingResult<RecruitJobModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new NotSupportedException();

        }

        #endregion



        /// <summary>
        /// Joins the job's localized country names with "-" and no spaces; two countries give
        /// "A-B", and a job with none gives an empty string.
        /// </summary>
        public string GetRecruitJobCountry(Languages languageId, int recruitJobCode)
        {
            var countries = _context.Rec_RecruitJobCountry.Where(x => x.RecruitJobCode == recruitJobCode).Select(x => languageId == Languages.Arabic ? x.Country.Arabic_Name : x.Country.Name).ToList();
            return string.Join("-", countries);
        }
        /// <summary>
        /// Joins localized education status names with " - "; the result is empty when the job
        /// lists none.
        /// </summary>
        public string GetRecruitJobEducations(Languages languageId, int recruitJobCode)
        {
            var countries = _context.Rec_RecruitJobEducations.Where(x => x.RecruitJobCode == recruitJobCode).Select(x => languageId == Languages.Arabic ? x.EducationStatu.Arabic_Name : x.EducationStatu.Name).ToList();
            return string.Join(" - ", countries);
        }
        /// <summary>
        /// Joins localized nationality names with " - ", in the same way as the education list.
        /// </summary>
        public string GetRecruitJobNationalities(Languages languageId, int recruitJobCode)
        {
            var countries = _context.Rec_RecruitJobNationalities.Where(x => x.RecruitJobCode == recruitJobCode).Select(x => languageId == Languages.Arabic ? x.Nationality.Arabic_Name : x.Nationality.Name).ToList();
            return string.Join(" - ", countries);
        }
        /// <summary>
        /// Builds the full list of advertisement columns for a job: rows saved for the job keep
        /// their IsOnline flag and the job's ShowConditionJob, and every other catalogue column is
        /// appended with IsOnline false.
        /// </summary>
        public List<RecruitJobOnlineColumnModel> GetRecruitJobOnlineColumns(Languages languageId, int recruitJobCode)
        {

            var lstRecruitJobOnlineColumn = _context.Rec_RecruitJobOnlineColumn.Include(p => p.Rec_ShowOnlineRecruitColumn).Include(p => p.Rec_RecruitJob).Where(x => x.RecruitJobCode == recruitJobCode).Select(p => new RecruitJobOnlineColumnModel
            {
                RecruitColumnCode = p.RecruitColumnCode,
                RecruitColumnName = languageId == Languages.Arabic ? p.Rec_ShowOnlineRecruitColumn.Arabic_Name : p.Rec_ShowOnlineRecruitColumn.Name,
                RecruitJobCode = recruitJobCode,
                IsOnline = p.IsOnline,
                ShowConditionJob = p.Rec_RecruitJob.ShowConditionJob
            }).ToList();



            var recruitColumnCodes = lstRecruitJobOnlineColumn.Select(x => x.RecruitColumnCode).ToList();

            // Appended columns leave ShowConditionJob at its default, and no sort is applied, so
            // saved columns always come before the added ones.
            var lstAdd = _context.Rec_ShowOnlineRecruitColumn.Where(x => !recruitColumnCodes.Contains(x.RecruitColumnCode)).Select(p => new RecruitJobOnlineColumnModel
            {
                RecruitColumnCode = p.RecruitColumnCode,
                RecruitColumnName = (languageId == Languages.Arabic) ? p.Arabic_Name : p.Name,
                RecruitJobCode = recruitJobCode,
                IsOnline = false,
            }).ToList();
            lstRecruitJobOnlineColumn.AddRange(lstAdd);

            return lstRecruitJobOnlineColumn;

        }

        /// <summary>
        /// Returns only the saved online-column rows for the job, mapped by AutoMapper, without
        /// adding the missing catalogue columns.
        /// </summary>
        public List<RecruitJobOnlineColumnModel> GetLstRecruitJobOnlineColumn(int recruitJobCode)
        {
            return Mapper.Map<List<Rec_RecruitJobOnlineColumn>, List<RecruitJobOnlineColumnModel>>
               (_context.Rec_RecruitJobOnlineColumn.Where(x => x.RecruitJobCode == recruitJobCode).ToList());
        }

        /// <summary>
        /// Replaces all online-column rows of one job with the given list. The list must hold at
        /// least one item, and the job code is taken from its first item.
        /// </summary>
        public void AddRecruitJobOnlineColumns(List<RecruitJobOnlineColumnModel> lstRecruitJobOnlineColumn)
        {
            int recruitJobCode = lstRecruitJobOnlineColumn[0].RecruitJobCode;

            // Existing rows for that job are loaded and removed before the new ones are added, so
            // a column missing from the list disappears when the caller saves.
            var toBeRemovedEntity = _context.Rec_RecruitJobOnlineColumn.Where(x => x.RecruitJobCode == recruitJobCode).ToList();
            _context.Rec_RecruitJobOnlineColumn.RemoveRange(toBeRemovedEntity);

            var result = Mapper.Map<IEnumerable<RecruitJobOnlineColumnModel>, IEnumerable<Rec_RecruitJobOnlineColumn>>(lstRecruitJobOnlineColumn);
            _context.Rec_RecruitJobOnlineColumn.AddRange(result);
        }

        /// <summary>
        /// Toggles the job's online state, so calling it twice restores the original value; the
        /// change is staged and marks only OnlineStatus as modified.
        /// </summary>
        public void PublishOnline(int recruitJobCode)
        {
            var entity = _context.Rec_RecruitJob.FirstOrDefault(x => x.RecruitJobCode == recruitJobCode);

            entity.OnlineStatus = !entity.OnlineStatus;


            _context.Rec_RecruitJob.Attach(entity);
            _context.Entry(entity).Property(x => x.OnlineStatus).IsModified = true;
        }

        /// <summary>
        /// Counts applications made by one foreign user, both to posted jobs and to undeclared
        /// positions; for example 3 job applications and 2 undeclared ones return 5.
        /// </summary>
        public int GetTotalApplicationsByForeigner(int foreignerUserCode)
        {
            // 1. جلب موظف الاستقدام المرتبط بالمستخدم الأجنبي
            var recruitEmployee = _context.Rec_RecruitEmployee
                .FirstOrDefault(x => x.ForeignerUserCode == foreignerUserCode);

            // 2. إذا لم يكن موجودًا، نُرجع صفر مباشرة
            if (recruitEmployee == null)
            {
                return 0;
            }

            // 3. عدد الطلبات في الوظائف الرسمية
            int formalCount = _context.Rec_ApplyForJob
                .Count(x => x.ForeignerUserCode == foreignerUserCode);

            // 4. عدد الطلبات في الوظائف غير المعرّفة
            int undeclaredCount = _context.Rec_RecruitEmployeeUndeclaredPosition
                .Count(x => x.RecruitEmployeeCode == recruitEmployee.RecruitEmployeeCode);

            // 5. الإجمالي
            return formalCount + undeclaredCount;
        }

        /// <summary>
        /// Returns the conditions attached to a position, each with its localized name and
        /// mandatory flag, as unselected items for a new-hire request.
        /// </summary>
        public List<NewHireRequestConditionRecruitmentModel> GetNewHirePositionCondition(string positionCode, Languages languageId)
        {


            // The query runs through Dapper on its own connection built from the context's
            // connection string, so it does not take part in the context's change tracking.
            var connectonString = _context.Database.Connection.ConnectionString;

            List<NewHireRequestConditionRecruitmentModel> lstResult = new List<NewHireRequestConditionRecruitmentModel>();
            var sql = new StringBuilder();
            sql.AppendLine("SELECT ");
            sql.AppendLine(" pc.PositionConditionCode,");
            sql.AppendLine(" pc.PositionCode,");
            sql.AppendLine(" pc.IsMandatory,");
            sql.AppendLine(" c.ConditioncategoryCode,");
            // The SQL chooses the Arabic or English condition name by comparing the languageId
            // parameter, which holds the enum's integer value.
            sql.AppendLine(" CASE WHEN @languageId = 1 THEN c.Arabic_Name ELSE c.Name END AS ConditionName");
            sql.AppendLine("FROM PositionCondition pc");
            sql.AppendLine("INNER JOIN Condition c ON pc.ConditionCode = c.ConditionCode");
            sql.AppendLine("WHERE pc.PositionCode = @positionCode");
            // Values go in as named parameters rather than being concatenated into the SQL text;
            // Dapper matches the names without the @ prefix to @positionCode and @languageId.
            var parameters = new Dictionary<string, object>
            {
                {"positionCode", positionCode },
                {"languageId", (int)languageId },
            };
            var lst = DapperDataLayer.Query<NewHireRequestConditionRecruitmentModel>(connectonString, sql.ToString(), parameters).ToList();
            foreach (var item in lst)
            {
                // Each row is copied into a new model with IsSelected false; PositionCode is read
                // by the query but not copied to the result.
                lstResult.Add(new NewHireRequestConditionRecruitmentModel
                {
                    IsSelected = false,
                    PositionConditionCode = item.PositionConditionCode,
                    ConditionName = item.ConditionName,
                    IsMandatory = item.IsMandatory,
                    ConditionCategoryCode = item.ConditionCategoryCode
                });

            }
            return lstResult;
        }

    }
}
