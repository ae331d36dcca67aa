using Models.Recruitment;
using Models.Base;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Training records of a recruited employee.
    /// </summary>
    public interface IRecruitEmployeeTrainingService: IRecruitmentService<RecruitEmployeeTrainingModel>
    {
        IEnumerable<RecruitEmployeeTrainingModel> GetAll(Languages languageId, int employeeCode);
    }
}
