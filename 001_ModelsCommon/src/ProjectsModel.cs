namespace Models.Common
{
    /// <summary>
    /// A project of a division.
    /// </summary>
    public class ProjectsModel
    {
    }
}
