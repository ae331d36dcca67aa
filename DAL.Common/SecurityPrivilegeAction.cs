namespace DAL.Common
{
    using System;

    public partial class SecurityPrivilegeAction
    {
        public int ID { get; set; }
    }
}
