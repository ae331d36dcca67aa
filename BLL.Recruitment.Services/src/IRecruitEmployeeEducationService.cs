/*
 * Adds a per-employee listing, in a given language, to the education service.
 */
using Models.Recruitment;
using Models.Base;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeEducationService:IRecruitmentService<RecruitEmployeeEducationModel>
    {
        IEnumerable<RecruitEmployeeEducationModel> GetAll(Languages languageId, int employeeCode);
    }
}
