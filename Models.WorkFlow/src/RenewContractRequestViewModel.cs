/*
 * Groups one contract code with the list of employee renewals sent under it; the list starts null.
 */
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class RenewContractRequestViewModel
    {
        public byte ContractCode { get; set; }
        public List<EmployeeRenewContractViewModel> EmployeesRenewContract { get; set; }
    }
}
