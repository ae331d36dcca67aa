namespace Models.Common
{
    /// <summary>
    /// A general type of the lookups.
    /// </summary>
    public class GeneralTypeModel
    {
    }
}
