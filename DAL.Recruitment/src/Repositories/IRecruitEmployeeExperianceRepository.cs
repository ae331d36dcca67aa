using System.Collections.Generic;
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for a recruit employee's work experience that adds a per-employee listing, an
    /// insert returning an int, and a lookup by recruit job code.
    /// </summary>
    public interface IRecruitEmployeeExperianceRepository : IRecruitmentRepository<RecruitEmployeeExperianceModel>
    {
        IEnumerable<RecruitEmployeeExperianceModel> GetAll(Languages languageId, int employeeCode);
        int AddWithIdentity(RecruitEmployeeExperianceModel entityModel);

        RecruitEmployeeExperianceModel GetByRecruitJobCode(int recruitJobCode, int recruitEmployeeCode);
    }
}
