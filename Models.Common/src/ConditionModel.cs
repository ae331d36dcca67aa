namespace Models.Common
{
    /// <summary>
    /// A condition as the common repositories read and save it.
    /// </summary>
    public class ConditionModel
    {
        public string Arabic_Name { get; set; }

        public int? ConditioncategoryCode { get; set; }

        public string ConditionCategoryName { get; set; }

        public int ConditionCode { get; set; }

        public string Name { get; set; }
    }
}
