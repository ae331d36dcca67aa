using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Skills of a recruited employee.
    /// </summary>
    public interface IRecruitEmployeeSkillService:IRecruitmentService<RecruitEmployeeSkillModel>
    {
        IEnumerable<RecruitEmployeeSkillModel> GetAll(Languages languageId, int employeeCode);
    }
}
