/*
 * Undeclared positions for an employee: lookups by employee and string position code, plus a
 * per-employee listing.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeUndeclaredPositionService : IRecruitmentService<RecruitEmployeeUndeclaredPositionModel>
    {
        RecruitEmployeeUndeclaredPositionModel GetUndeclaredPositionByEmployeeCode(int employeeCode,string positionCode);
        IEnumerable<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId, int employeeCode);
        RecruitEmployeeUndeclaredPositionModel GetAllRecruitEmployeeUndeclare(string positionCode, int recruitEmployeeCode);
    }
}
