namespace Models.Common
{
    /// <summary>
    /// A category of conditions.
    /// </summary>
    public class ConditionCategoryModel
    {
    }
}
