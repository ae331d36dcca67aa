namespace DAL.Personal
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// The stored procedures of the personnel model (function imports).
    /// </summary>
    public partial class PersonalEntities
    {
        public virtual ObjectResult<Emp_GetEmployeeProfile_Result> Emp_GetEmployeeProfile(Nullable<int> employeeCode)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Emp_GetEmployeeProfile_Result>("Emp_GetEmployeeProfile", EmployeeCodeParameter(employeeCode));
        }

        public virtual ObjectResult<Emp_GetEmployeeMedicalIssue_Result> Emp_GetEmployeeMedicalIssue(Nullable<int> employeeCode)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Emp_GetEmployeeMedicalIssue_Result>("Emp_GetEmployeeMedicalIssue", EmployeeCodeParameter(employeeCode));
        }

        public virtual ObjectResult<Emp_GetEmployeeSalaryDetails_Result> Emp_GetEmployeeSalaryDetails(Nullable<int> employeeCode)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Emp_GetEmployeeSalaryDetails_Result>("Emp_GetEmployeeSalaryDetails", EmployeeCodeParameter(employeeCode));
        }

        public virtual ObjectResult<Nullable<int>> Emp_GetDayOffAndHoliday(Nullable<DateTime> startDate, Nullable<DateTime> endDate, Nullable<int> employeeCode)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Emp_GetDayOffAndHoliday", DateParameter("StartDate", startDate), DateParameter("EndDate", endDate), EmployeeCodeParameter(employeeCode));
        }

        public virtual ObjectResult<Nullable<int>> Emp_GetHolidayCount(Nullable<DateTime> startDate, Nullable<DateTime> endDate, Nullable<int> employeeCode)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Emp_GetHolidayCount", DateParameter("StartDate", startDate), DateParameter("EndDate", endDate), EmployeeCodeParameter(employeeCode));
        }

        public virtual ObjectResult<Nullable<int>> Emp_GetDayOffCount(Nullable<DateTime> startDate, Nullable<DateTime> endDate, Nullable<int> employeeCode)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Emp_GetDayOffCount", DateParameter("StartDate", startDate), DateParameter("EndDate", endDate), EmployeeCodeParameter(employeeCode));
        }

        private static ObjectParameter EmployeeCodeParameter(Nullable<int> employeeCode)
        {
            return employeeCode.HasValue ? new ObjectParameter("EmployeeCode", employeeCode) : new ObjectParameter("EmployeeCode", typeof(int));
        }

        private static ObjectParameter DateParameter(string name, Nullable<DateTime> value)
        {
            return value.HasValue ? new ObjectParameter(name, value) : new ObjectParameter(name, typeof(DateTime));
        }
    }
}
