namespace Models.Common
{
    /// <summary>
    /// A category of conditions.
    /// </summary>
    public class ConditionCategoryModel
    {
        public int? ConditioncategoryCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
