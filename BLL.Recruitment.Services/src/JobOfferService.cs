namespace BLL.Recruitment.Services
{
    #region Using

    using DAL.Recruitment;
    using DAL.Recruitment.Repositories;
    using Models.Base;
    using Models.Recruitment;
    using DALTATOArchitectureBase.Paging;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    /// <summary>
    /// Service for job offers. Every write records its outcome in OperationResult, which callers
    /// read after the call.
    /// </summary>
    public class JobOfferService : IJobOfferService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IJobOfferRepository _repository;

        #endregion Ctor

        #region
        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }
        #endregion

        #region Ctor
        /// <summary>Initializes a new instance of the <see cref="JobOfferService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public JobOfferService(IRecruitmentUoW unitOfWork, IJobOfferRepository repository)
        {
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }
        #endregion Ctor

        #region Implemented Interface Members

        /// <summary>Gets the by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>JobOfferModel.</returns>
        public JobOfferModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>Gets all.</summary>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// IEnumerable{``0}.
        /// </returns>
        public IEnumerable<JobOfferModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The job offer model.</param>
        public void Save(JobOfferModel entityModel)
        {
            // A job offer code means the offer already exists and is edited, then committed. No
            // code means it is new and is added through AddWithIdentity, whose return value
            // becomes the result.
            if (entityModel.JobOfferCode.HasValue)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entityModel);
            }
        }

        /// <summary>Cancels the job offer.</summary>
        /// <param name="jobOfferCode">The job offer code.</param>
        /// <param name="languageId">The language identifier.</param>
        public void CancelJobOffer(int jobOfferCode, Languages languageId, byte OfferStatus=4)
        {
            // The offer is loaded in the requested language, its status is changed, and it is
            // committed as a whole entity. Other fields go back exactly as they were loaded.
            var JobOffer = _repository.GetById(jobOfferCode, languageId);
            JobOffer.OfferStatus = OfferStatus;
            _repository.Edit(JobOffer);
            OperationResult = _unitOfWork.Commit();

        }

        /// <summary>
        /// Updates the send email.
        /// </summary>
        /// <param name="jobOfferCode">The job offer code.</param>
        /// <param name="isSendFromGraid">if set to <c>true</c> [is send from graid].</param>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="emailSubject">The subject.</param>
        /// <param name="emailContent">The content.</param>
        public void UpdateSendEmail(int jobOfferCode, bool isSendFromGraid, Languages languageId, string emailSubject = "", string emailContent = "")
        {
            var jobOffer = _repository.GetById(jobOfferCode, languageId);
            // SendEmail is always set to true, whatever the source of the call.
            jobOffer.SendEmail = true;
            // Subject and content are overwritten only when isSendFromGraid is true. Otherwise the
            // stored values stay, and the default empty strings are ignored.
            if (isSendFromGraid)
            {
                jobOffer.EmailSubject = emailSubject;
                jobOffer.EmailContent = emailContent;
            }
            _repository.Edit(jobOffer);
            OperationResult = _unitOfWork.Commit();
        }

/// <summary>Gets the offer details.</summary>
/// <param name="recruitJobCode">The recruit job code.</param>
/// <param name="foreignerUserCode">The foreigner user code.</param>
/// <param name="languageId">The language identifier.</param>
/// <returns>The job offer model.</returns>
        public JobOfferModel GetOfferDetails(int recruitJobCode, int foreignerUserCode, Languages languageId)
        {
            return _repository.GetOfferDetails(recruitJobCode, foreignerUserCode, languageId);
        }

        /// <summary>
        /// Gets the offer details by identifier.
        /// </summary>
        /// <param name="jobOfferCode">The job offer code.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// The job offer model.
        /// </returns>
        public JobOfferModel GetOfferDetailsById(int jobOfferCode, Languages languageId)
        {
            return _repository.GetOfferDetailsById(jobOfferCode, languageId);
        }

        public IEnumerable<JobOfferModel> GetOfferByForeignuserCode(int foreignerUserCode,Languages languageId)
        {
           return _repository.GetOfferByForeignuserCode(foreignerUserCode, languageId);
        }

        public IEnumerable<JobOfferModel> GetJobOffersAppliedByForeignuserCode(int foreignerUserCode, Languages languageId)
        {
            IEnumerable<JobOfferModel> list = _repository.GetJobOffersAppliedByForeignuserCode(foreignerUserCode,languageId);
            // Each offer's job name is filled by a separate repository call, so a list of N offers
            // costs N extra lookups.
            foreach(var item in list)
            {
                item.RecruitJobName = GetJobName(item.RecruitJobCode, languageId);
            }
            return list;
        }

        public string GetJobName(int recruitJobCode, Languages languageId)
        {
            return _repository.GetJobName(recruitJobCode, languageId);
        }

        public IEnumerable<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode)
        {

 // The parameters are projected into models and materialized with ToList. StepNumber comes from
 // the parameter's OrderNo, and the Arabic name is carried beside Name.
 return _repository.GetJobOfferParameters(recruitJobCode).Select(p => new RecruitJobOfferParameterModel
            {
                Name = p.Rec_JobOfferParameter.Name, Arabic_Name = p.Rec_JobOfferParameter.Arabic_Name, ParameterType = p.Rec_JobOfferParameter.ParameterType,
                    StepNumber = p.Rec_JobOfferParameter.OrderNo,JobOfferParameterCode=p.JobOfferParameterCode
            }).ToList();
        }

        public int GetMaxSerialNumber(int foreignerUser ,int recruitJobOfferCode)
        {
            return _repository.GetMaxSerialNumber(foreignerUser, recruitJobOfferCode);
        }
        #endregion

        #region PrvateMethod
        /// <summary>
        /// This is the same save path as Save, but it returns the offer code. It returns 0 when
        /// JobOfferCode still has no value after saving.
        /// </summary>
        public int SaveAndReturnJobOfferCode(JobOfferModel entityModel)
        {
            if (entityModel.JobOfferCode.HasValue)
            {
                 _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entityModel);
            }
            return entityModel.JobOfferCode.GetValueOrDefault();
        }
        #endregion

        /// <summary>
        /// The status change is passed to the repository, and its return value is handed back as
        /// is. OperationResult is not set here.
        /// </summary>
        public int JobOfferChangeStatus(int JobOfferCode, byte OfferStatus)
        {
          return  _repository.JobOfferChangeStatus(JobOfferCode, OfferStatus);
        }
    }
}
