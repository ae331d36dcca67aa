namespace DAL.Common
{
    using System;

    public partial class EmployeeFiltering
    {
        public int TypeCode { get; set; }
        public int ReferenceId { get; set; }
        public int EmployeeFiltersId { get; set; }
    }
}
