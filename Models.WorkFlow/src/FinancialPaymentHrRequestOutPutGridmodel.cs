/*
 * Two output shapes that carry a cost center name and a hierarchy code: the first extends the
 * master-request grid row, and the second is a standalone pair of the same two fields.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;


namespace Models.WorkFlow
{
public class FinancialPaymentHrRequestOutPutGridmodel : WfMasterRequestOutPutGridModel
    {
        public string CostCenterName { get; set; }
        public string HirarchyCode { get; set; }

    }
    
        public class FinancialPaymentHrRequestForChangeSignaturesModel
    {
        public string CostCenterName { get; set; }
        public string HirarchyCode { get; set; }
    }
}
