using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{

    /// <summary>
    /// the RecruitEmployeeContactService service .
    /// </summary>
    /// <seealso cref="IRecruitEmployeeContactService" />
    public class RecruitEmployeeContactService : IRecruitEmployeeContactService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IRecruitEmployeeContactRepository _repository;

        #endregion Ctor

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="RecruitEmployeeContactService" /> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public RecruitEmployeeContactService(IRecruitmentUoW unitOfWork, IRecruitEmployeeContactRepository repository)
        {
            // The service keeps the given unit of work and repository for every call.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }
        #endregion Ctor
        /// <summary>Gets all.</summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="employeeCode">The employee code.</param>
        /// <returns> All the recruit employee contact model for a specific employee</returns>
        /// 
        public IEnumerable<RecruitEmployeeContactModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }

        /// <summary>Gets the by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns> the recruit employee contact model.</returns>
        public RecruitEmployeeContactModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The recruit employee contact model.</param>
        public void Save(RecruitEmployeeContactModel entityModel)
        {
            // An employee may keep only one default contact. When the new or edited contact is
            // default and another default exists, the old one is cleared first.
            bool isDefaultDuplicated = _repository.IsDefaultDuplicated(entityModel);
            bool isprioritychanged = false;
            if (isDefaultDuplicated && entityModel.IsDefault)
            {
                //Check if it has items have is default =True
               var defaultRec= _repository.GetIsDefaultItem(entityModel.RecruitEmployeeCode);
                // The previous default is only staged here. It is persisted together with this
                // save's commit.
                defaultRec.IsDefault = false;
                _repository.Edit(defaultRec);
                isprioritychanged = true;
            }
                if (entityModel.RecruitEmployeeContactCode.HasValue)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entityModel);
            }

            // A successful save that also moved the default is reported as -1, so callers can tell
            // it apart from a plain save. The & operator evaluates both flags, which has no side
            // effect here.
            if (OperationResult > 0 & isprioritychanged)
            {
                OperationResult = -1;
            }

        }

        /// <summary>Removes the specified identifier.</summary>
        /// <param name="id">The identifier.</param>
        public void Remove(int id)
        {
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
    }
}
