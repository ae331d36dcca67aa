namespace DAL.Common
{
    using System;

    public partial class UserEmployeeOrganization
    {
        public int UserCode { get; set; }
        public int Status { get; set; }
        public int EmployeeCode { get; set; }
    }
}
