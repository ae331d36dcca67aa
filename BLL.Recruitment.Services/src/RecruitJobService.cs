/*
 * Serves recruitment job postings: detailed and online searches, job details, stages, offer
 * parameters, online columns, applicant lists and candidate eligibility checks, mostly as direct
 * repository calls. Writes follow one pattern: the repository stages the change, then Commit on
 * the unit of work persists it and its result goes to OperationResult. Save, Remove,
 * DeleteAllRecruitJobs, AddRecruitJobOnlineColumns and PublishOnline are the methods that set
 * OperationResult; the rest leave it untouched.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitJobService : IRecruitJobService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitJobRepository _repository;
        /// <summary>
        /// Set only by the five write methods. It is -1 when Remove is refused. On the add path of
        /// Save it takes the AddWithIdentity result.
        /// </summary>
        public int OperationResult { get; set; }
        public RecruitJobService(IRecruitmentUoW unitOfWork, IRecruitJobRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }
        /// <summary>
        /// Parameterless constructor builds one RecruitmentEntities context shared by the unit of
        /// work and the repository, so Commit persists the changes the repository tracks.
        /// </summary>
        public RecruitJobService() : this(new RecruitmentEntities())
        {

        }

        private RecruitJobService(RecruitmentEntities context) : this(new RecruitmentUoW(context), new RecruitJobRepository(context))
        {
        }


        public PagingResult<RecruitJobModel> GetRecruitJobDetial(Languages languageId, RecruitJobSearch search, PagingRequest pagingRequest)
        {
            return _repository.GetRecruitJobDetial(languageId, search, pagingRequest);
        }

        public IEnumerable<RecruitJobModel> SearchOnlineJobs(Languages languageId, RecruitOnlineJobSearch jobSearch)
        {
            return _repository.SearchOnlineJobs(languageId, jobSearch);

        }
        /// <summary>
        /// Unlike the other online searches, takes no language and no filter, and returns a List
        /// straight from the repository.
        /// </summary>
        public List<RecruitJobModel> FlutterSearchOnlineJobs()
        {
            return _repository.FlutterSearchOnlineJobs();

        }

        public RecruitJobModel GetJobDetails(int id, Languages languageId)
        {
            return _repository.GetJobDetails(id, languageId);
        }

        public IEnumerable<RecruitJobModel> OnlineJobs(Languages languageId)
        {
            return _repository.OnlineJobs(languageId);
        }

        /// <summary>
        /// The job codes are nullable ints and are forwarded as given; filtering on them happens in
        /// the repository.
        /// </summary>
        public IEnumerable<RecruitJobModel> OnlineJobsNotClose(Languages languageId, List<int?> recruitJobCode)
        {
            return _repository.OnlineJobsNotClose(languageId, recruitJobCode);
        }
        public bool IsRecuritJobActive(string positionCode,int jobCategoryCode,int workSiteCode,DateTime creationDate)
        {
            return _repository.IsRecuritJobActive(positionCode, jobCategoryCode, workSiteCode, creationDate);
        }

        public string GetJobName(int id, Languages languageId)
        {
            return _repository.GetJobName(id, languageId);
        }
        public List<RecruitJobStagesModel> GetPersonalInterviewStagesRecJob(int recruitJobCode, Languages languageId)
        {
            return _repository.GetPersonalInterviewStagesRecJob(recruitJobCode, languageId);
        }

        /// <summary>
        /// Read-only checks answered by the repository, none of which sets OperationResult. Remove
        /// does not call them; it consults only CheckJobHaveCandidates.
        /// </summary>
        public bool IsRecJobInApplyForJob(int recruitJobCode)
        {
            return _repository.IsRecJobInApplyForJob(recruitJobCode);
        }

        public bool IsRecJobInApplyStages(int recruitJobCode)
        {
            return _repository.IsRecJobInApplyStages(recruitJobCode);
        }
        public bool IsRecJobInOffers(int recruitJobCode)
        {
            return _repository.IsRecJobInOffers(recruitJobCode);
        }

        public bool IsRecJobSubmitedInApplyForJob(int recruitJobCode)
        {
            return _repository.IsRecJobSubmitedInApplyForJob(recruitJobCode);
        }

        /// <summary>
        /// Stages the repository's bulk deletion, then commits. An exception from Commit is
        /// rethrown as is, so OperationResult keeps its previous value when the commit fails.
        /// </summary>
        public void DeleteAllRecruitJobs()
        {
            _repository.DeleteAllRecruitJobs();

            try
            {
                OperationResult = _unitOfWork.Commit();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode, Languages currentLanguage)
        {
            return _repository.GetJobOfferParameters(recruitJobCode, currentLanguage);
        }
         public RecruitJobModel GetByIdForLog(int id)
        {
            return _repository.GetByIdForLog(id);
        }
        #region IRecruitmentService Members

        public RecruitJobModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<RecruitJobModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        /// <summary>
        /// A RecruitJobCode with a value edits and commits. A null code adds through
        /// AddWithIdentity, whose return value becomes OperationResult with no Commit here.
        /// </summary>
        public void Save(RecruitJobModel entity)
        {
            if (entity.RecruitJobCode.HasValue)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
                OperationResult = _repository.AddWithIdentity(entity);
        }
        /// <summary>
        /// A job the repository reports as having candidates is not removed. OperationResult
        /// becomes -1, and neither Remove nor Commit runs.
        /// </summary>
        public void Remove(int id)
        {
            if (_repository.CheckJobHaveCandidates(id))
            {
                OperationResult = -1; return;
            }
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Each eligibility check passes a foreign user or employee code and a job or info-type
        /// code to the repository, and returns its answer unchanged. Nothing is staged or
        /// committed.
        /// </summary>
        public bool CheckEmployeeRecruitJobCountry(int forignerUser, int recruitJobCode)
        {
            return _repository.CheckEmployeeRecruitJobCountry(forignerUser, recruitJobCode);
        }

        public bool CheckEmployeeRecruitJobEducationStatus(int forignerUser, int recruitJobCode)
        {
            return _repository.CheckEmployeeRecruitJobEducationStatus(forignerUser, recruitJobCode);
        }

        public bool CheckEmployeeRecruitJobNationalities(int forignerUser, int recruitJobCode)
        {
            return _repository.CheckEmployeeRecruitJobNationalities(forignerUser, recruitJobCode);
        }

        public bool CheckEmployeeRecruitInformation(int recruitEmployeeCode, int employeeInfoTypeCode)
        {
            return _repository.CheckEmployeeRecruitInformation(recruitEmployeeCode, employeeInfoTypeCode);
        }

        public List<RecruitJobStagesModel> GetRecruitJobStages(int recruitJobCode)
        {
            return _repository.GetRecruitJobStages(recruitJobCode);
        }
        #endregion

        public List<RecruitJobOnlineColumnModel> GetRecruitJobOnlineColumns(Languages languageId, int recruitJobCode)
        {
            return _repository.GetRecruitJobOnlineColumns(languageId, recruitJobCode);
        }

        public List<RecruitJobOnlineColumnModel> GetLstRecruitJobOnlineColumn(int recruitJobCode)
        {
            return _repository.GetLstRecruitJobOnlineColumn(recruitJobCode);
        }

        /// <summary>
        /// The whole list is staged in one repository call and persisted by one Commit, so
        /// OperationResult covers every column together.
        /// </summary>
        public void AddRecruitJobOnlineColumns(List<RecruitJobOnlineColumnModel> lstRecruitJobOnlineColumn)
        {
            _repository.AddRecruitJobOnlineColumns(lstRecruitJobOnlineColumn);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Country, education and nationality details of a job come back as single strings in the
        /// requested language, produced by the repository.
        /// </summary>
        public string GetRecruitJobCountry(Languages languageId, int recruitJobCode)
        {
            return _repository.GetRecruitJobCountry(languageId, recruitJobCode);
        }
        public string GetRecruitJobEducations(Languages languageId, int recruitJobCode)
        {
            return _repository.GetRecruitJobEducations(languageId, recruitJobCode);
        }
        public string GetRecruitJobNationalities(Languages languageId, int recruitJobCode)
        {

            return _repository.GetRecruitJobNationalities(languageId, recruitJobCode);

        }




        public List<ApplyForJobModel> ApplyForJobList(int recruitJobCode)
        {
            return _repository.ApplyForJobList(recruitJobCode);
        }

        /// <summary>
        /// The repository call only stages the change. The Commit that follows persists it and sets
        /// OperationResult.
        /// </summary>
        public void PublishOnline(int recruitJobCode)
        {
            _repository.PublishOnline(recruitJobCode);

            OperationResult = _unitOfWork.Commit();
        }

        public int GetTotalApplicationsByForeigner(int foreignerUserCode)
        {
            return _repository.GetTotalApplicationsByForeigner(foreignerUserCode);
        }
        public List<NewHireRequestConditionRecruitmentModel> GetNewHirePositionCondition(string positionCode, Languages languageId)
        {
            return _repository.GetNewHirePositionCondition(positionCode, languageId);
        }
    }
}
