namespace DAL.Common
{
    using System;

    public partial class SecurityGroupDetail
    {
        public int PrivilegeID { get; set; }
        public int SecurityGroupID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
