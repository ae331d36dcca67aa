namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class PaySlipPrivilege
    {
        public PaySlipPrivilege()
        {
            this.PaySlipPrivilegeLevels = new HashSet<PaySlipPrivilegeLevel>();
        }

        public int PaySlipPrivilegeId { get; set; }
        public virtual ICollection<PaySlipPrivilegeLevel> PaySlipPrivilegeLevels { get; set; }
        public int SecurityUserCode { get; set; }
    }
}
