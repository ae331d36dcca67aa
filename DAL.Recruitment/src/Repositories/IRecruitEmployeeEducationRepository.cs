using Models.Base;
using Models.Recruitment;

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for a recruit employee's education records that adds a per-employee listing and
    /// an insert returning an int.
    /// </summary>
    public interface IRecruitEmployeeEducationRepository : IRecruitmentRepository<RecruitEmployeeEducationModel>
    {
        IEnumerable<RecruitEmployeeEducationModel> GetAll(Languages languageId, int employeeCode);

        int AddWithIdentity(RecruitEmployeeEducationModel entityModel);
    }
}
