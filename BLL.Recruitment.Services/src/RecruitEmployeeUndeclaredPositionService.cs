using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>The RecruitEmployeeUndeclaredPositionService  service class.</summary>
    /// <seealso cref="BLL.Recruitment.Services.IRecruitEmployeeUndeclaredPositionService" />
   public class RecruitEmployeeUndeclaredPositionService : IRecruitEmployeeUndeclaredPositionService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IRecruitEmployeeUndeclaredPositionRepository _repository;

        #endregion Ctor


        #region Implemented Interface Members
        #region
        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }
        /// <summary>
        /// Gets the undeclared position by employee code.
        /// </summary>
        /// <param name="positionCode">The position code.</param>
        /// <param name="employeeCode">The employee code.</param>
        /// <returns></returns>
        public RecruitEmployeeUndeclaredPositionModel GetUndeclaredPositionByEmployeeCode(int employeeCode, string positionCode)
        {
            // The arguments are employee code first, then position code. The sibling
            // GetAllRecruitEmployeeUndeclare takes them in the opposite order.
            return _repository.GetUndeclaredPositionByEmployeeCode(employeeCode, positionCode);
        }
        #endregion

        #region Ctor
        /// <summary>Initializes a new instance of the <see cref="RecruitEmployeeUndeclaredPositionService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public RecruitEmployeeUndeclaredPositionService(IRecruitmentUoW unitOfWork, IRecruitEmployeeUndeclaredPositionRepository repository)
        {
            // The service keeps the given unit of work and repository for every call.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }
        #endregion Ctor

        /// <summary>Gets the by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns></returns>
        public RecruitEmployeeUndeclaredPositionModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>Gets all.</summary>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// IEnumerable{``0}.
        /// </returns>
        public IEnumerable<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The recruit employee undeclared position model.</param>
        public void Save(RecruitEmployeeUndeclaredPositionModel entityModel)
        {
            // An undeclared-position code means the record is edited and committed. No code means
            // it is added, and the add call's return value becomes the result.
            if (entityModel.RecruitEmployeeUndeclaredPositionCode.HasValue)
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
        /// Gets all.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="employeeCode">The employee code.</param>
        /// <returns></returns>
        public IEnumerable<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId, int employeeCode)
        {
            // This overload limits the list to one employee, while the single-argument GetAll
            // returns every record in the language.
            return _repository.GetAll(languageId, employeeCode);
        }

        /// <summary>
        /// Gets all recruit employee undeclare.
        /// </summary>
        /// <param name="positionCode">The position code.</param>
        /// <param name="recruitEmployeeCode">The recruit employee code.</param>
        /// <returns></returns>
        public RecruitEmployeeUndeclaredPositionModel GetAllRecruitEmployeeUndeclare(string positionCode, int recruitEmployeeCode)
        {
            // The position code comes first here, and a single model is returned despite the
            // method's plural name.
            return _repository.GetAllRecruitEmployeeUndeclare(positionCode, recruitEmployeeCode);
        }

        #endregion
    }
}
