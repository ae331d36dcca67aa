namespace DAL.Common
{
    using System;

    public partial class PaySlipPrivilegeLevel
    {
        public int PaySlipPrivilegeLevelCode { get; set; }
        public int PaySlipPrivilegeId { get; set; }
    }
}
