/*
 * Filters sync exceptions by optional request type and employee, with paging settings.
 */
using DALTATOArchitectureBase.Paging;

namespace Models.WorkFlow
{
    public class SyncLogExceptionSearchModel
    {
        public int? RequestTypeCode { get; set; }
        public int? EmployeeCode { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }
}
