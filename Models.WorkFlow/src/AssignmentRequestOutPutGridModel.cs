/*
 * Extends the master-request grid row with the assignment's contract, basis, currency, cost-center
 * and status names as text, and its amount as a decimal.
 */
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class AssignmentRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
       public string ContractName { get; set; }
       public string BasisName { get; set; }
       public string CurrencyName { get; set; }
       public string CostcenterName { get; set; }
       public string RequestStatusName { get; set; }
        public decimal Amount { get; set; }

    }
}
