/*
 * Pairs an optional recruit job code with a branch id.
 */
using Models.Base;

namespace Models.Recruitment
{
    public class RecruitJobBranchModel 
    {
        public int? RecruitJobCode { get; set; }
        public int BranchId { get; set; }
    }
}
