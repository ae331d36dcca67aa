/*
 * Plain data carrier for one employee's salary statistics row: identity, English and Arabic names,
 * section, hiring and resignation dates, and total salary.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard.Payroll
{
    public class EmployeeSalaryStatisticsModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SectionName { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime HiringDate { get; set; }

        /// <summary>
        /// Non-nullable, so an employee who never resigned holds DateTime.MinValue here, not null.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ResignationDate { get; set; }

        public double TotalSalary { get; set; }
    }
}
