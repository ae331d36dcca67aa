/*
 * Carries one employee's renewal input: employee code, new contract start and end, free notes and
 * attached request files, whose list starts null.
 */
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class EmployeeRenewContractViewModel
    {
        public int EmployeeCode { get; set; }
        public DateTime ContractFromDate { get; set; }
        public DateTime ContractToDate { get; set; }
        public string Notes { get; set; }
        public List<ApiMasterRequestsFileModel> RequestsFiles { get; set; }
    }
}
