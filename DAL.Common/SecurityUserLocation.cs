namespace DAL.Common
{
    using System;

    public partial class SecurityUserLocation
    {
        public int SecurityUserCode { get; set; }
        public virtual Location Location { get; set; }
        public byte LocationCode { get; set; }
    }
}
