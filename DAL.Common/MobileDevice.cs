namespace DAL.Common
{
    using System;

    public partial class MobileDevice
    {
        public int SecurityUserCode { get; set; }
    }
}
