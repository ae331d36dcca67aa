using Models.Base;
using Models.Recruitment;

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for a recruit employee's contacts. It adds a per-employee listing, a check for a
    /// duplicated default contact, lookup of the current default, and an insert returning an int.
    /// </summary>
    public interface IRecruitEmployeeContactRepository : IRecruitmentRepository<RecruitEmployeeContactModel>
    {
        IEnumerable<RecruitEmployeeContactModel> GetAll(Languages languageId, int employeeCode);
        bool IsDefaultDuplicated(RecruitEmployeeContactModel entityModel);
        RecruitEmployeeContactModel GetIsDefaultItem(int recruitEmployeeCode);
        int AddWithIdentity(RecruitEmployeeContactModel entityModel);
    }
}
