namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Condition
    {
        public Condition()
        {
            this.PositionConditions = new HashSet<PositionCondition>();
        }

        public int ConditionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual ConditionCategory ConditionCategory { get; set; }
        public int ConditioncategoryCode { get; set; }
        public virtual ICollection<PositionCondition> PositionConditions { get; set; }
    }
}
