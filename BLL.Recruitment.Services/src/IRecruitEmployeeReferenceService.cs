/*
 * Adds to the reference service a lookup by employee code and a per-employee listing.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeReferenceService: IRecruitmentService<RecruitEmployeeReferenceModel>
    {
        RecruitEmployeeReferenceModel GetReferenceByEmployeeCode(int employeeCode);
        IEnumerable<RecruitEmployeeReferenceModel> GetAll(Languages languageId, int employeeCode);
    }
}
