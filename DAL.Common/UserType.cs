namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class UserType
    {
        public UserType()
        {
            this.SecurityUsers = new HashSet<SecurityUser>();
        }

        public int UserTypeCode { get; set; }
        public virtual ICollection<SecurityUser> SecurityUsers { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsVisible { get; set; }
        public bool? HaveEmployee { get; set; }
    }
}
