namespace DAL.Common
{
    using System;

    public partial class SecUserGeneralType
    {
        public int SecurityUserCode { get; set; }
        public byte GeneralTypeCode { get; set; }
    }
}
