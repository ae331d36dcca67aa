/*
 * Holds the hiring and resignation counts for one year and period, with a month label.
 */
namespace Models.Dashboard.Payroll
{
    public class EmployeeHiringResignationModel
    {
        public short Year { get; set; }
        /// <summary>
        /// Period is a byte, so it can hold values from 0 to 255.
        /// </summary>
        public byte Period { get; set; }

        public string MonthName { get; set; }
        public int HiringCount { get; set; }
        public int ResignationsCount { get; set; }
    }
}
