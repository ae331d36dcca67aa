using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Service over job applications. Each write method stages its change through the repository
    /// and then commits through the unit of work. Read methods pass straight through to the
    /// repository and leave OperationResult unchanged.
    /// </summary>
    public class ApplyForJobService : IApplyForJobService
    {
        /// <summary>
        /// Unit of work.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;

        /// <summary>
        /// Apply for job repository.
        /// </summary>
        private readonly IApplyForJobRepository _repository;

        /// <summary>
        /// Operation result.
        /// </summary>
        /// <returns>
        /// Returns the operation result.
        /// - Greater than zero means success.
        /// - Zero means success but can not get the values after commit.
        /// - Less than zero means that the operation is failed.
        /// </returns>
        public int OperationResult { get; set; }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="unitOfWork">Unit of work.</param>
        /// <param name="repository">Apply for job repository.</param>
        public ApplyForJobService(IRecruitmentUoW unitOfWork,
                       IApplyForJobRepository repository)
        {
            // The unit of work and the repository are injected separately, so the caller decides
            // which data context each one uses.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ApplyForJobService()
            : this(new RecruitmentEntities())
        { }

        /// <summary>
        /// Builds the unit of work and the repository over one shared data context.
        /// </summary>
        /// <param name="context">Data context.</param>
        private ApplyForJobService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context),
                   new ApplyForJobRepository(context))
        { }


        /// <summary>
        /// To retrieve apply for job by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns retrieved apply for job.</returns>
        public ApplyForJobModel GetById(int id, Languages languageId)
        {
            return this._repository.GetById(id, languageId);
        }

        /// <summary>
        /// To retrieve apply for jobs.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns list of apply for jobs.</returns>
        public IEnumerable<ApplyForJobModel> GetAll(Languages languageId)
        {
            return this._repository.GetAll(languageId);
        }
        /// <summary>
        /// To retrieve applied job.
        /// </summary>
        /// <param name="foreignerUserCode">foreignerUserCode.</param>
        /// <param name="recruitJobCode">recruitJobCode.</param>
        /// <returns>Returns applied job.</returns>
        public ApplyForJobModel GetByAppliedJob(int foreignerUserCode, int recruitJobCode)
        {
            return this._repository.GetByAppliedJob(foreignerUserCode, recruitJobCode);
        }
        
        
        /// <summary>
        /// To Gets Hirinig Details.
        /// </summary>
        /// <param name="languageId"> Lanagues </param>
        /// <param name="applyForJobCode"> ApplyForJob Code </param>
        /// <returns>Hirinig Details.</returns>
        public HirinigDetailsModel GetHirinigDetails(int applyForJobCode, Languages languageId)
        {
            return this._repository.GetHirinigDetails(applyForJobCode, languageId);


        }




        /// <summary>
        /// To add apply for job.
        /// </summary>
        /// <param name="entityModel">Apply for job model.</param>
        public void Add(ApplyForJobModel entityModel)
        {
            // The add is only staged here. Nothing is persisted until the commit on the next step.
            this._repository.Add(entityModel);

            // OperationResult always takes the commit result. By the convention above, a positive
            // value means success, zero means saved without values read back, and a negative value
            // means failure.
            this.OperationResult = this._unitOfWork.Commit();                 

        }

        /// <summary>
        /// To edit apply for job.
        /// </summary>
        /// <param name="entityModel">Apply for job model.</param>
        public void Edit(ApplyForJobModel entityModel)
        {
            // Edit follows the same pattern: stage the change in the repository, then commit once
            // so the change is saved as a single unit.
            this._repository.Edit(entityModel);
            this.OperationResult = this._unitOfWork.Commit();
        }
        /// <summary>
        /// To Update Evaluation Status.
        /// </summary>
        /// <param name="lstRecruitJobCandidates"> Recruitment Job Candidates Model List.</param>
        /// <param name="currentDate">CurrentDate.</param>
        /// <param name="currentDateHijri">CurrentDateHijri.</param>
        /// <param name="userCode">User Code.</param>
        public void UpdateEvaluationStatus(List<ApplyForJobModel> lstRecruitJobCandidates, DateTime currentDate, string currentDateHijri, int userCode)
        {
            // The whole candidate list is staged before one commit. An empty list still reaches
            // the commit, and its result is stored as usual.
            this._repository.UpdateEvaluationStatus(lstRecruitJobCandidates, currentDate, currentDateHijri, userCode);
            // One commit covers every candidate in the list, so OperationResult reports the batch
            // as a whole, not each item.
            this.OperationResult = this._unitOfWork.Commit();

        }

        /// <summary>
        /// To Update Candidate Is Hired.
        /// </summary>
        /// <param name="applyForJobCode"> Apply For Job Code.</param>
        /// <param name="isHired"> Is Hired.</param>

        public void UpdateCandidateIsHired(int applyForJobCode, bool? isHired)
        {
            // The null case of isHired is passed through to the repository without checking, so
            // how null is stored is up to the repository.
            this._repository.UpdateCandidateIsHired(applyForJobCode, isHired);
            this.OperationResult = this._unitOfWork.Commit();
        }

        /// <summary>
        /// To Update Candidate Send Email Evaluation Status.
        /// </summary>
        /// <param name="applyForJobCode"> Apply For Job Code.</param>
        /// <param name="sendEmailEvalStatus"> Send Email Evaluation Status</param>
        public void UpdateCandidateSendEmailEvalStatus(int applyForJobCode, bool sendEmailEvalStatus)
        {
            // This changes only the send-email evaluation flag. The commit result replaces any
            // earlier OperationResult.
            this._repository.UpdateCandidateSendEmailEvalStatus(applyForJobCode, sendEmailEvalStatus);
            this.OperationResult = this._unitOfWork.Commit();
        }

        /// <summary>
        /// To Save Hirinig Details.
        /// </summary>
        /// <param name="model"> HirinigDetails Model </param>

        public void SaveHirinigDetails(HirinigDetailsModel model)
        {
            // The hiring details are staged as one model and committed in one step.
            this._repository.SaveHirinigDetails(model);
            this.OperationResult = this._unitOfWork.Commit();

        }

        /// <summary>
        /// To Gets Candidates Applied Jobs By Recruitment Job
        /// </summary>
        /// <param name="languageId"> Language Id for Model configuration </param>
        /// <param name="recruitJobCode"> Recruitment Job Code</param>
        /// <returns> Candidates Applied Jobs Model </returns>
        public IEnumerable<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode)
        {
            // This overload returns every match without paging. The nullable job code is passed on
            // unchanged.
            return this._repository.GetCandidatesAppliedJobsByRecJob(languageId, recruitJobCode);
        }

        /// <summary>
        /// To Gets Candidates Applied Jobs By Recruitment Job
        /// </summary>
        /// <param name="languageId"> Language Id for Model configuration </param>
        /// <param name="recruitJobCode"> Recruitment Job Code</param>
        /// <param name="foreignerUserCode"> Foreigner User Code</param>
        /// <param name="pagingRequest"> Paging request details.</param>
        /// <returns> Candidates Applied Jobs Model </returns>
        public PagingResult<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode,
            int? foreignerUserCode, PagingRequest pagingRequest)
        {
            // This is the paged overload. It adds a foreigner user filter and paging, and leaves
            // filtering and page bounds to the repository.
            return this._repository.GetCandidatesAppliedJobsByRecJob(languageId, recruitJobCode, 
                                 foreignerUserCode,pagingRequest);
        }

        /// <summary>
        /// To retrieve Apply For Job  By  Id .
        /// </summary>
        /// <param name="applyForJobCode"> Apply For Job Code.</param>
        /// <returns>Apply For Job.</returns>
        public ApplyForJobModel GetApplyForJobHirinigById(int applyForJobCode)
        {
            return this._repository.GetApplyForJobHirinigById(applyForJobCode);
        }
        /// <summary>
        /// To Get Apply For Job Lst By Id Z .
        /// </summary>
        /// <param name="idz"> Identifiers.</param>
        /// <returns>Apply For Job list.</returns>
        public List<ApplyForJobModel> GetApplyForJobLstByIdZ(List<int?> idz)
        {
            // The list of nullable identifiers is passed through as given. Nulls and duplicates
            // are not removed here.
            return this._repository.GetApplyForJobLstByIdZ(idz);
        }

        /// <summary>
        /// To retrieve Applied jobs by foreigner user.
        /// </summary>
        /// <param name="languageId"> Language Id for Model configuration.</param>
        /// <param name="foreignerUserCode">foreignerUserCode.</param>
        /// <returns>Returns list of Applied jobs.</returns>
        public IEnumerable<AppliedJobsModel> GetAppliedJobsByForeignerUser(Languages languageId, int foreignerUserCode)
        {
            return this._repository.GetAppliedJobsByForeignerUser(languageId, foreignerUserCode);
        }

        /// <summary>
        /// Removal is staged, then committed. OperationResult carries the commit result.
        /// </summary>
        public void Remove(int id)
        {
            this._repository.Remove(id);
            this.OperationResult = this._unitOfWork.Commit();
        }

        /// <summary>
        /// To Get Foreigner Job Stages
        /// </summary>
        /// <param name="recruitJobCode"> Recruit Job Code </param>
        /// <param name="foreignerUserCode"> Foreigner User Code</param>
        /// <returns>Foreigner Job Stages</returns>
        public List<ForeignerJobStagesModel> GetForeignerJobStages(int recruitJobCode, int foreignerUserCode)
        {
            return this._repository.GetForeignerJobStages(recruitJobCode, foreignerUserCode);
        }
        /// <summary>
        /// To Get Foreigner Job Stages Used in Search
        /// </summary>
        /// <param name="recruitJobCode"> Recruit Job Code </param>
        /// <param name="foreignerUserCode"> Foreigner User Code</param>
        /// <param name="currentLanguage"> Current Language</param>
        /// <returns>Foreigner Job Stages</returns>
        public List<ForeignerJobStagesModel> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode
                                                                , Languages currentLanguage)

        {
            // Unlike GetForeignerJobStages, this variant takes a language so the search results
            // can be localised.
            return this._repository.GetForeignerJobStagesSearch(recruitJobCode, foreignerUserCode, currentLanguage);
        }
        /// <summary>
        /// To Update Foreigner Job Stages
        /// </summary>
        /// <param name="lstInterviewStages"> Interview Stages</param>
        /// <param name="currentDate">CurrentDate.</param>
        /// <param name="currentDateHijri">CurrentDateHijri.</param>
        /// <param name="userCode">User Code.</param>
        public void UpdateForeignerJobStages(List<ForeignerJobStagesModel> lstInterviewStages, DateTime currentDate, string currentDateHijri
            , int userCode)
        {
            // All interview stages in the list are staged together with the same date, Hijri date
            // and user code, then committed once.
            this._repository.UpdateForeignerJobStages(lstInterviewStages, currentDate, currentDateHijri, userCode);
            // A single commit result covers the whole stage list.
            this.OperationResult = this._unitOfWork.Commit();
        }
        /// <summary>
        /// To Get Foreigner User Code
        /// </summary>
        /// <param name="recruitJobCode"> Recruit Job Code </param>        
        /// <returns>Foreigner User Code</returns>
        public List<int> GetforeignerUserCode(int recruitJobCode)
        {
           // Only the foreigner user codes tied to the given recruitment job are returned.
           return this._repository.GetforeignerUserCode(recruitJobCode);
        }

        /// <summary>
        /// To Get Foreigner Job Stage
        /// </summary>
        /// <param name="currentLanguage"> Current Language</param>
        /// <param name="recruitJobCode"> Recruit Job Code </param>
        /// <param name="ForeignerUserCode"> Foreigner User Code</param>
        /// <returns>Foreigner Job Stages</returns>
        public IEnumerable<ForeignerJobStagesModel> GetForeignerJobStage(Languages currentLanguage, int recruitJobCode, int ForeignerUserCode)
        {
            // This returns a lazily typed sequence rather than a list, unlike
            // GetForeignerJobStages.
            return this._repository.GetForeignerJobStage( currentLanguage,  recruitJobCode,  ForeignerUserCode);
        }

    }
}
