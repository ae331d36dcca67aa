using Models.Base;
using Models.Recruitment;

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for a recruit employee's references that adds lookup of a reference by employee,
    /// a per-employee listing, and an insert returning an int.
    /// </summary>
    public interface IRecruitEmployeeReferenceRepository : IRecruitmentRepository<RecruitEmployeeReferenceModel>
    {
        RecruitEmployeeReferenceModel GetReferenceByEmployeeCode(int employeeCode);
        IEnumerable<RecruitEmployeeReferenceModel> GetAll(Languages languageId, int employeeCode);
        int AddWithIdentity(RecruitEmployeeReferenceModel entityModel);
    }
}
