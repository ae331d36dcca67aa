using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Lookup service for required files. It supports plain, paged and quick-search listing, plus
    /// save and remove.
    /// </summary>
    public class RecruitRequiredFileService: IRecruitmentServiceWithQuickSearch<RecruitRequiredFileModel>
    {
        /// <summary>
        /// Unit of work.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;

        /// <summary>
        /// Recruit Required File Repository.
        /// </summary>
        private readonly IRecruitRequiredFileRepository _repository;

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
        /// <param name="repository">Recruit Required File Repository.</param>
        public RecruitRequiredFileService(IRecruitmentUoW unitOfWork,
                       IRecruitRequiredFileRepository repository)
        {
            // Both dependencies are kept as given. The default constructor chains here with new
            // instances.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RecruitRequiredFileService()
            : this(new RecruitmentEntities())
        { }

        /// <summary>
        /// Builds the unit of work and the repository over one shared context.
        /// </summary>
        /// <param name="context">Shared recruitment context.</param>
        private RecruitRequiredFileService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context),
                   new RecruitRequiredFileRepository(context))
        { }


        /// <summary>
        /// To retrieve recruit required file by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns retrieved recruit required file.</returns>
        public RecruitRequiredFileModel GetById(int id, Languages languageId)
        {
            return this._repository.GetById(id, languageId);
        }

        /// <summary>
        /// To retrieve recruit required files.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns list of recruit required files.</returns>
        public IEnumerable<RecruitRequiredFileModel> GetAll(Languages languageId)
        {
            return this._repository.GetAll(languageId);
        }

        /// <summary>
        /// To retrieve recruit required files with paging.
        /// </summary>
        /// <param name="pagingRequest">Paging parameters.</param>
        /// <param name="languageId">language identifier for model configuration.</param>
        /// <returns>Returns recruit required files with paging.</returns>
        public PagingResult<RecruitRequiredFileModel> GetAll(Languages languageId,
                                           PagingRequest pagingRequest)
        {
            // Paging is applied by the repository. The service adds no validation of the request.
            return this._repository.GetAll(languageId, pagingRequest);
        }

        /// <summary>
        /// To retrieve paged recruit required files with quick search.
        /// </summary>
        /// <param name="pagingRequest">Paging request details.</param>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="search">Quick search details.</param>
        /// <returns>Returns paged recruit required files.</returns>
        public PagingResult<RecruitRequiredFileModel> GetAll(
                Languages languageId,
                PagingRequest pagingRequest,
                QuickSearchModel search)
        {
            // Quick search criteria and paging are both handled by the repository.
            return this._repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// To save.
        /// </summary>
        /// <param name="entity">Recruit required file model.</param>
        public void Save(RecruitRequiredFileModel entity)
        {
            // A code value means the record already exists, so it is edited and then committed.
            if (entity.RecruitRequiredFileCode.HasValue)
            {

                this._repository.Edit(entity);
                // The edit path gets its result from the unit of work commit.
                this.OperationResult = this._unitOfWork.Commit();
                
            }
            else
            {
                // The add path does not commit through the unit of work. OperationResult is
                // whatever AddWithIdentity returns, under the same sign convention.
                this.OperationResult = this._repository.AddWithIdentity(entity);
                
            }
        }

        /// <summary>
        /// To remove recruit required file by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        public void Remove(int id)
        {
            // Removal is committed right away, with no check for dependent records.
            this._repository.Remove(id);
            this.OperationResult = this._unitOfWork.Commit();
        }
    }
}
