using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Repository for a recruit employee's interest in undeclared positions, keyed by employee code
    /// and string position code. It adds single lookups by employee and position, a per-employee
    /// listing, and an insert returning an int.
    /// </summary>
    public interface IRecruitEmployeeUndeclaredPositionRepository : IRecruitmentRepository<RecruitEmployeeUndeclaredPositionModel>
    {
        RecruitEmployeeUndeclaredPositionModel GetUndeclaredPositionByEmployeeCode(int recruitEmployeeCode, string positionCode);
        IEnumerable<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId, int employeeCode);
        int AddWithIdentity(RecruitEmployeeUndeclaredPositionModel entityModel);
        /// <summary>
        /// Same two keys as GetUndeclaredPositionByEmployeeCode but taken in the opposite parameter
        /// order.
        /// </summary>
        RecruitEmployeeUndeclaredPositionModel GetAllRecruitEmployeeUndeclare(string positionCode, int recruitEmployeeCode);
    }
}
