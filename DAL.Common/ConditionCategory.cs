namespace DAL.Common
{
    using System;

    public partial class ConditionCategory
    {
        public int ConditioncategoryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
