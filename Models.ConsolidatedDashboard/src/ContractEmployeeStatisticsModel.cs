/*
 * One row per contract with an EmpCountContracts figure and name-and-count pairs for five branch
 * columns, plus a date held as text in DateValue. The fixed slots limit a row to five branches.
 */
namespace Models.ConsolidatedDashboard
{
    public class ContractEmployeeStatisticsModel
    {
        public int EmpCountContracts { get; set; }

        public string BranchName1 { get; set; }
        public int EmpCountB1 { get; set; }
        public string ContractName { get; set; }
        public int ContractCode { get; set; }
        public string BranchName2 { get; set; }
        public int EmpCountB2 { get; set; }
        public string BranchName3 { get; set; }
        public int EmpCountB3 { get; set; }
        public string BranchName4 { get; set; }
        public int EmpCountB4 { get; set; }
        public string BranchName5 { get; set; }
        public int EmpCountB5 { get; set; }




        public string DateValue { get; set; }
    }
}
