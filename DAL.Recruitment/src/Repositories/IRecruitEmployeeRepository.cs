using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for recruit employee profiles linked to foreigner users. It adds lookup and an
    /// existence check by foreigner user code, and an insert that returns the new id and also an
    /// operation result through an out parameter. Candidates for an undeclared position can be
    /// listed in full or in pages.
    /// </summary>
    public interface IRecruitEmployeeRepository : IRecruitmentRepository<RecruitEmployeeModel>
    {
        RecruitEmployeeModel GetRecruitEmployeeByForeignerUser(int foreignerUseCode);
        /// <summary>
        /// The return value and the out parameter are separate: one is the id and the other is a
        /// result code.
        /// </summary>
        int AddAndGetId(RecruitEmployeeModel entityModel,out int operationResult);
        bool CheckEmployeeExistByForeignerUser(int foreignerUseCode);
        IEnumerable<RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode);
        PagingResult<RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode, PagingRequest pagingRequest);
    }
}
