using Models.Base;
using Models.Recruitment;

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for a recruit employee's certificates that adds a per-employee listing and an
    /// insert returning an int.
    /// </summary>
    public interface IRecruitEmployeeCertificateRepository : IRecruitmentRepository<RecruitEmployeeCertificateModel>
    {
        IEnumerable<RecruitEmployeeCertificateModel> GetAll(Languages languageId, int employeeCode);

        int AddWithIdentity(RecruitEmployeeCertificateModel entityModel);
    }
}
