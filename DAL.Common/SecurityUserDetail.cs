namespace DAL.Common
{
    using System;

    public partial class SecurityUserDetail
    {
        public int PrivilegeID { get; set; }
        public int SecurityUserID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int ID { get; set; }
    }
}
