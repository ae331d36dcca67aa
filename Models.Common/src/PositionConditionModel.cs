namespace Models.Common
{
    /// <summary>
    /// A position condition as the common repositories read and save it.
    /// </summary>
    public class PositionConditionModel
    {
        public int? ConditioncategoryCode { get; set; }

        public string ConditioncategoryName { get; set; }

        public int? ConditionCode { get; set; }

        public string ConditionName { get; set; }

        public bool IsMandatory { get; set; }

        public bool IsSelected { get; set; }

        public string PositionCode { get; set; }

        public int PositionConditionCode { get; set; }
    }
}
