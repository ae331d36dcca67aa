namespace DAL.Common
{
    using System;

    public partial class PositionCondition
    {
        public int PositionConditionCode { get; set; }
        public string PositionCode { get; set; }
        public virtual Condition Condition { get; set; }
        public int ConditionCode { get; set; }
        public bool IsMandatory { get; set; }
    }
}
