using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Service for the endorsement record. It reads one endorsement per language and saves by
    /// choosing between add and edit.
    /// </summary>
    public class EndorsementService : IEndorsementService
    {
        /// <summary>
        /// Unit of work.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;

        /// <summary>
        /// Endorsement Repository.
        /// </summary>
        private readonly IEndorsementRepository _repository;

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
        /// <param name="repository">Endorsement Repository.</param>
        public EndorsementService(IRecruitmentUoW unitOfWork,
                       IEndorsementRepository repository)
        {
            // This class has only the injected constructor, so callers must supply both
            // dependencies.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        /// <summary>
        /// To retrieve endorsement.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns retrieved endorsement.</returns>
        public EndorsementModel GetEndorsement(Languages languageId)
        {
            // This returns a single endorsement, not a list. No identifier is passed.
            return this._repository.GetEndorsement(languageId);
        }
        
        /// <summary>
        /// To save.
        /// </summary>
        /// <param name="entity">Endorsement model.</param>
        public void Save(EndorsementModel entity)
        {
            // A code value marks an existing record, so it is edited. A null code means a new
            // record, so it is added.
            if (entity.EndorsementCode.HasValue)
            {

                this._repository.Edit(entity);
                                
            }
            else
            {
                this._repository.Add(entity);
            }

            // Both branches share this one commit, so OperationResult always reflects the commit,
            // whether the record was added or edited.
            this.OperationResult = this._unitOfWork.Commit();
        }

        
    }
}
