/*
 * Holds one employee's local net amount for a cost distribution view.
 */
namespace Models.Dashboard.Payroll
{
    public class EmployeesCostDistributionModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SectionName { get; set; }
        public double LocalNet { get; set; }
        /// <summary>
        /// LocalNetStr is not derived from LocalNet, so both must be set for them to agree.
        /// </summary>
        public string LocalNetStr { get; set; }
    }
}
