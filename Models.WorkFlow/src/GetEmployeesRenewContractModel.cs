/*
 * Holds filters for listing employees for renewal: an optional current contract code and date
 * ranges, and a target NewContractCode that is a plain byte, so 0 when unset.
 */
using Models.Personal;
using System;

namespace Models.WorkFlow
{
    public class GetEmployeesRenewContractModel
    {
        public byte? ContractCode { get; set; }
        public byte NewContractCode { get; set; }
        public DateTime? ContractFromDate { get; set; }
        public DateTime? ContractToDate { get; set; }
        public DateTime? ContractExpireFromDate { get; set; }
        public DateTime? ContractExpireToDate { get; set; }

    }
}
