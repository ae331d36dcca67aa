/*
 * Extends the quick-search recruitment repository for required file models, adding only an add
 * that returns an int.
 */
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IRecruitRequiredFileRepository : IRecruitmentRepositoryWithQuickSearch<RecruitRequiredFileModel>
    {
        int AddWithIdentity(RecruitRequiredFileModel entity);
    }
}
