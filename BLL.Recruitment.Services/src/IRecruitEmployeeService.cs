/*
 * Candidate profile service. It adds lookups and an existence check by foreigner user code, and
 * candidate lists for a string position code, both unpaged and paged.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeService:IRecruitmentService<RecruitEmployeeModel>
    {
        RecruitEmployeeModel GetRecruitEmployeeByForeignerUser(int foreignerUseCode);
        bool CheckEmployeeExistByForeignerUser(int foreignerUseCode);
        /// <summary>
        /// Unlike Save, this returns the id of the stored record.
        /// </summary>
        int SaveAndGetId(RecruitEmployeeModel entityModel);
         IEnumerable<RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode);
        PagingResult<RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode, PagingRequest pagingRequest);
       }
}
