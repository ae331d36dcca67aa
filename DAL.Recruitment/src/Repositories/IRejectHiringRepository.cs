/*
 * Extends the quick-search recruitment repository for reject hiring models with an int-returning
 * add and an id-based check that returns an int rather than a bool.
 */
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IRejectHiringRepository : IRecruitmentRepositoryWithQuickSearch<RejectHiringModel>
    {
        int IsRejectHiringExistInHirinigDetails(int id);
        int AddWithIdentity(RejectHiringModel entity);
    }
}
