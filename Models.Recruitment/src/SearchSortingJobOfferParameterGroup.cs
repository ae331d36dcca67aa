/*
 * Paged search request scoped to one job offer parameter group code.
 */
using DALTATOArchitectureBase.Paging;

namespace Models.Recruitment
{
    public class SearchSortingJobOfferParameterGroup
    {
        public int jobOfferParameterGroupCode { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }
}
