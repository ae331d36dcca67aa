namespace DAL.Common
{
    using System;

    public partial class ForeignerUser
    {
        public int ForeignerUserCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
