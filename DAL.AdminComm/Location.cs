namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class Location
    {
        public byte LocationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool? IsMain { get; set; }
    }
}
