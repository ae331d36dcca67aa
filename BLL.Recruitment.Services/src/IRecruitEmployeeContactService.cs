/*
 * Adds a per-employee listing, in a given language, to the contact service.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeContactService : IRecruitmentService<RecruitEmployeeContactModel>
    {
        IEnumerable<RecruitEmployeeContactModel> GetAll(Languages languageId, int employeeCode);
    }
}
