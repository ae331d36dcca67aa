/*
 * Links a delegation id to an optional master request code and to that request's model.
 */
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class EmployeeDelegationRequestModel
    {
        public int? MasterRequestCode { get; set; }

        public int DelegationId { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
