namespace Models.Common
{
    /// <summary>
    /// A department of the organisation.
    /// </summary>
    public class DepartmentModel
    {
    }
}
