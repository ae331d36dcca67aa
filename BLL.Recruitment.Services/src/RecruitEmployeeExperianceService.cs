using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>the recruit employee experiance service .</summary>
    /// <seealso cref="IRecruitEmployeeExperianceService" />
   public class RecruitEmployeeExperianceService : IRecruitEmployeeExperianceService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IRecruitEmployeeExperianceRepository _repository;
      
     
        #region
        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }
        #endregion
        #endregion Ctor
        #region Ctor
        /// <summary>Initializes a new instance of the <see cref="RecruitEmployeeExperianceService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public RecruitEmployeeExperianceService(IRecruitmentUoW unitOfWork, IRecruitEmployeeExperianceRepository repository)
        {
            // The service keeps the given unit of work and repository for every call.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }
        #endregion Ctor
        #region Implemented Interface Members

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="employeeCode">The employee code.</param>
        /// <returns> the recruit employee experiance model.</returns>
        public IEnumerable<RecruitEmployeeExperianceModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }

        /// <summary>Gets the by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>recruit employee experiance model</returns>
        public RecruitEmployeeExperianceModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The recruit employee experiance model.</param>
        public void Save(RecruitEmployeeExperianceModel entityModel)
        {
            // An experience code means the record is edited and committed. No code means it is
            // added through AddWithIdentity.
            if (entityModel.RecruitEmployeeExperianceCode.HasValue)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
               OperationResult= _repository.AddWithIdentity(entityModel);
            }
        }

        /// <summary>Removes the specified identifier.</summary>
        /// <param name="id">The identifier.</param>
        public void Remove(int id)
        {
            // The removal only takes effect with the commit that follows.
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Gets the by recruit job code.
        /// </summary>
        /// <param name="recruitJobCode">The recruit job code.</param>
        /// <param name="recruitEmployeeCode">The recruit employee code.</param>
        /// <returns></returns>
        public RecruitEmployeeExperianceModel GetByRecruitJobCode(int recruitJobCode, int recruitEmployeeCode)
        {
            // The lookup is by recruit job and recruit employee together. The result comes back
            // from the repository as is.
            return _repository.GetByRecruitJobCode(recruitJobCode, recruitEmployeeCode);
        }
        #endregion
    }
}
