/*
 * Describes an employee in an end-of-service listing by code, names, section and birth date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Payroll
{
    public class EmployeeEndOfServiceModel
    {
        public int EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string SectionName { get; set; }

        /// <summary>
        /// MVC display and editor templates render BirthDate as year-month-day.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime BirthDate { get; set; }
    }
}
