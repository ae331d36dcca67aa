namespace DAL.Common
{
    using System;

    public partial class SecurityPrivilege
    {
        public int ID { get; set; }
        public string DescriptionAR { get; set; }
        public string DescriptionEN { get; set; }
        public int? SystemMenuCode { get; set; }
        public byte PrivilegeType { get; set; }
        public virtual SystemMenu SystemMenu { get; set; }
    }
}
