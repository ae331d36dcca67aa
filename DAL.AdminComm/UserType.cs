namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class UserType
    {
        public int UserTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
