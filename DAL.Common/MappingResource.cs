namespace DAL.Common
{
    using System;

    public partial class MappingResource
    {
        public int MappingResourceCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int TableCode { get; set; }
    }
}
