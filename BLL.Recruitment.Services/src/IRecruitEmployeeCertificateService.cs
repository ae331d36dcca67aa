/*
 * Adds a per-employee listing, in a given language, to the certificate service.
 */
using Models.Recruitment;
using Models.Base;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IRecruitEmployeeCertificateService:IRecruitmentService<RecruitEmployeeCertificateModel>
    {
        IEnumerable<RecruitEmployeeCertificateModel> GetAll(Languages languageId, int employeeCode);
    }
}
