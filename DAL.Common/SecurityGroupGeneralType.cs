namespace DAL.Common
{
    using System;

    public partial class SecurityGroupGeneralType
    {
        public byte GeneralTypeCode { get; set; }
        public int? SecurityGroupCode { get; set; }
    }
}
