namespace BLL.Recruitment.Services
{
    #region Using
    using DAL.Recruitment;
    using DAL.Recruitment.Repositories;
    using Models.Base;
    using Models.Recruitment;
    using System.Collections.Generic;
    #endregion

    /// <summary>The recruit employee education service class.</summary>
    /// <seealso cref="BLL.Recruitment.Services.IRecruitEmployeeEducationService" />
    /// <seealso cref="IRecruitEmployeeEducationService" />
    public class RecruitEmployeeEducationService : IRecruitEmployeeEducationService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IRecruitEmployeeEducationRepository _repository;

        #endregion Ctor

        #region Ctor
        /// <summary>Initializes a new instance of the <see cref="RecruitEmployeeEducationService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public RecruitEmployeeEducationService(IRecruitmentUoW unitOfWork, IRecruitEmployeeEducationRepository repository)
        {
            // The service keeps the given unit of work and repository for every call.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }
        #endregion Ctor

        #region Implemented Interface Members


        /// <summary>Gets all.</summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="employeeCode">The employee code.</param>
        /// <returns>IEnumerable of RecruitEmployeeEducationModel.</returns>
        public IEnumerable<RecruitEmployeeEducationModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }

        /// <summary>Gets the by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns> the recruit employee education model.</returns>
        public RecruitEmployeeEducationModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The recruit employee education model.</param>
        public void Save(RecruitEmployeeEducationModel entityModel)
        {
            // An education code means the record is edited and committed. No code means it is
            // added, and the add call's return value becomes the result.
            if (entityModel.RecruitEmployeeEducationCode.HasValue)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entityModel);
            }
        }

        /// <summary>Removes the specified identifier.</summary>
        /// <param name="id">The identifier.</param>
        public void Remove(int id)
        {
            // The removal only takes effect with the commit that follows, and OperationResult
            // holds that commit's result.
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }
        #endregion
    }
}
