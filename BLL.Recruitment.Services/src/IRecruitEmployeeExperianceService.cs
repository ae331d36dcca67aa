/*
 * Adds to the experience service a per-employee listing and a lookup by recruitment job and
 * employee code.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeExperianceService:IRecruitmentService<RecruitEmployeeExperianceModel>
    {
        IEnumerable<RecruitEmployeeExperianceModel> GetAll(Languages languageId, int employeeCode);
        RecruitEmployeeExperianceModel GetByRecruitJobCode(int recruitJobCode,int recruitEmployeeCode);
    }
}
