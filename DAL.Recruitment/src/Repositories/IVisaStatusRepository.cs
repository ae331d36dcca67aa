/*
 * Extends the quick-search recruitment repository for visa status models, adding only an add that
 * returns an int.
 */
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IVisaStatusRepository : IRecruitmentRepositoryWithQuickSearch<VisaStatusModel>
    {
        int AddWithIdentity(VisaStatusModel entity);
    }
}
