/*
 * Adds optional recruit-job and foreigner-user codes to the RequestSearch criteria.
 */
namespace Models.WorkFlow
{
    public class JobOfferRequestSearch : RequestSearch
    {
        public int? RecruitJobCode { get; set; }
        public int? ForeignerUserCode { get; set; }
    }
}
