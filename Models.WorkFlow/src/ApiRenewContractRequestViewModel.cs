/*
 * Carries one employee's row for contract renewal: identity and organisation names, level, birth
 * and hiring dates, the current contract's expiry, and a contract code with its dates, plus a
 * selection flag.
 */
using System;

namespace Models.WorkFlow
{
    public class ApiRenewContractRequestViewModel
    {
        public bool IsSelected  { get; set; }
        public int EmployeeCode { get; set; }
        public byte? LevelCode { get; set; }
        public DateTime? BirthDate { get; set; }
        public DateTime? HiringDate { get; set; }
        public DateTime? ContractExpireDate { get; set; }
        public string Name { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        public string LevelName { get; set; }
        /// <summary>
        /// Unlike the nullable dates above, these three are plain DateTime and read as
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime ContractDate { get; set; }
        public string ContractName { get; set; }
        public byte? ContractCode { get; set; }
        public DateTime ContractFromDate { get; set; }
        public DateTime ContractToDate { get; set; }

    }
}
