/*
 * Handles recruitment employee records, including lookup by foreigner user code and the candidates
 * not yet declared for a position. Unlike most sibling services, Save here commits on both the
 * edit and the insert path. SaveAndGetId also returns a code to the caller. The parameterless
 * constructor builds its own context and shares it between the unit of work and the repository,
 * while the public two-argument constructor accepts both from outside.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitEmployeeService : IRecruitEmployeeService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitEmployeeRepository _repository;

        /// <summary>
        /// Set by Save, SaveAndGetId and Remove. After an insert through SaveAndGetId it holds the
        /// out value from AddAndGetId, not a Commit result.
        /// </summary>
        public int OperationResult { get; set; }

        /// <summary>
        /// The unit of work and the repository share one RecruitmentEntities instance.
        /// </summary>
        public RecruitEmployeeService()
            : this(new RecruitmentEntities(""))
        { }
        /// <summary>
        /// Takes one context so the same instance can be handed to both the unit of work and the
        /// repository in the chained call.
        /// </summary>
        private RecruitEmployeeService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context), new RecruitEmployeeRepository(context))
        { }
        public RecruitEmployeeService(IRecruitmentUoW unitOfWork, IRecruitEmployeeRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public RecruitEmployeeModel GetRecruitEmployeeByForeignerUser(int foreignerUseCode)
        {
            return _repository.GetRecruitEmployeeByForeignerUser(foreignerUseCode);
        }

        public bool CheckEmployeeExistByForeignerUser(int foreignerUseCode)
        {
            return _repository.CheckEmployeeExistByForeignerUser(foreignerUseCode);
        }

        /// <summary>
        /// The unpaged overload returns the whole set, while the paged overload below returns one
        /// page described by pagingRequest.
        /// </summary>
        public IEnumerable<RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode)
        {
            return _repository.CandidatesUndeclaredPosition(languageId, positionCode);
        }

        public PagingResult<RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode, PagingRequest pagingRequest)
        {
            return _repository.CandidatesUndeclaredPosition(languageId, positionCode, pagingRequest);
        }

        /// <summary>
        /// RecruitEmployeeCode is an int here, so a value above zero means edit and zero or less
        /// means insert. For example, code 15 is edited, committed, and 15 is returned. Code 0
        /// calls AddAndGetId, stores its out value in OperationResult and returns the method's own
        /// return value, with no Commit in this method.
        /// </summary>
        public int SaveAndGetId(RecruitEmployeeModel entityModel)
        {
            if (entityModel.RecruitEmployeeCode > 0)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
                return entityModel.RecruitEmployeeCode;
            }
            else
            {
                int recruitEmployeeCode;
                var result = _repository.AddAndGetId(entityModel, out recruitEmployeeCode);
                OperationResult = recruitEmployeeCode;
                return result;
            }
        }

        public RecruitEmployeeModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<RecruitEmployeeModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        /// <summary>
        /// Edit for a positive code and Add otherwise, with one Commit after either branch. The
        /// Commit result becomes OperationResult in both cases.
        /// </summary>
        public void Save(RecruitEmployeeModel entityModel)
        {
            if (entityModel.RecruitEmployeeCode > 0)
            {
                _repository.Edit(entityModel);
            }
            else
            {
                _repository.Add(entityModel);
            }
            OperationResult = _unitOfWork.Commit();
        }
        /// <summary>
        /// Remove then Commit. OperationResult holds the Commit result.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
