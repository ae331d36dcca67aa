/*
 * Lists a newly hired employee with code, names, section and optional hiring and resignation
 * dates.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Payroll
{
    public class NewHiringEmployeeModel
    {
        public int EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string SectionName { get; set; }

        /// <summary>
        /// Both dates are nullable, so a missing date stays null rather than becoming
        /// DateTime.MinValue. When a date is present, MVC templates render it as year-month-day.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable< DateTime> HiringDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<DateTime> ResignationDate { get; set; }
    }
}
