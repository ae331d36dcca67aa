namespace DAL.Common
{
    using System;

    public partial class PaySlipPrivilege
    {
        public int PaySlipPrivilegeId { get; set; }
        public string PaySlipPrivilegeLevels { get; set; }
        public int SecurityUserCode { get; set; }
    }
}
