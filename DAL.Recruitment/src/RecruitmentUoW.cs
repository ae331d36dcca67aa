/*
 * Wraps a RecruitmentEntities context and commits its pending changes with SaveChanges, returning
 * the affected row count but reporting 1 when no row changed.
 */
namespace DAL.Recruitment
{
    public class RecruitmentUoW : IRecruitmentUoW
    {
        private readonly RecruitmentEntities _context;

        public RecruitmentUoW(RecruitmentEntities context)
        {
            _context = context;
        }

        public int Commit()
        {
            int commitCount = _context.SaveChanges();


            if (commitCount == 0)
            {
                commitCount = 1;
            }

            return commitCount;

        }

    }
}
