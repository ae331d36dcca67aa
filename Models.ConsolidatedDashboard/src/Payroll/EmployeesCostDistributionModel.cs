/*
 * Data carrier for one employee's row in a cost distribution: code, names, section and a LocalNet
 * amount.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard.Payroll
{
    public class EmployeesCostDistributionModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SectionName { get; set; }
        public double LocalNet { get; set; }
    }
}
