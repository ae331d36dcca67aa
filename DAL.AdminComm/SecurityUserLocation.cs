namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class SecurityUserLocation
    {
        public int SecurityUserLocationCode { get; set; }
        public int SecurityUserCode { get; set; }
        public byte LocationCode { get; set; }
    }
}
