namespace Models.Common
{
    /// <summary>
    /// A category of general request types.
    /// </summary>
    public class GeneralRequestTypeCategoryModel
    {
    }
}
