namespace Models.Common
{
    /// <summary>
    /// A project of a division.
    /// </summary>
    public class ProjectsModel
    {
        public int ProjectCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
