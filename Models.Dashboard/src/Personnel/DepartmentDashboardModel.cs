/*
 * Holds one row for a department dashboard: a Srial counter, an employee, department, vacation
 * name, day count and added date.
 */
using System;

namespace Models.Dashboard.Personnel
{
    public class DepartmentDashboardModel
    {
        public int Srial { get; set; }

        public int DaysCount { get; set; }

        public int EmployeeCode { get; set; }

        public string EmployeeName { get; set; }

        public string DepartmentName { get; set; }

        public string VacationName { get; set; }

        public DateTime AddDate { get; set; }

    }
}
