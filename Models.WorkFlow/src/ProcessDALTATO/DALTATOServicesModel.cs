/*
 * Holds an action name, an optional employee code, and a year and month.
 */
using System;

namespace Models.WorkFlow.ProcessDALTATO
{
    public class DALTATOServicesModel
    {
        public string Action { get; set; }
        public int? EmployeeCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
