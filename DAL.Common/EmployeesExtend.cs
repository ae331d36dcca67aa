namespace DAL.Common
{
    using System;

    public partial class EmployeesExtend
    {
        public int ManagerCode { get; set; }
    }
}
