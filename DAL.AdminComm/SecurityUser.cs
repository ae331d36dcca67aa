namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class SecurityUser
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Email { get; set; }
        public bool IsActive { get; set; }
        public bool IsEditable { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public int? EmployeeCode { get; set; }
        public int SecurityGroupCode { get; set; }

        public virtual Employee Employee { get; set; }
    }
}
