/*
 * Describes one employee's salary statistics: identity, section and department, hiring,
 * resignation and promotion dates, total salary, and raise amount and percentage.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Payroll
{
    public class EmployeeSalaryStatisticsModel
    {
        public int EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }  

        public string SectionName { get; set; }

        public string DepartmentName { get; set; }

        /// <summary>
        /// MVC templates render all three dates as year-month-day. Because they are not nullable,
        /// an unset date holds DateTime.MinValue and shows as 0001-01-01.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime HiringDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ResignationDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime PromotionDate { get; set; }
        public double TotalSalary { get; set; }
        /// <summary>
        /// IncreasesAmount and IncreasesPercentage are stored separately. Neither is computed from
        /// the other or from TotalSalary.
        /// </summary>
        public double IncreasesAmount { get; set; }
        public double IncreasesPercentage { get; set; }
    }
}
