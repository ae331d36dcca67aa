namespace DAL.Common
{
    using System;

    public partial class News
    {
        public int NewsCode { get; set; }
        public bool IsActive { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
