namespace Models.Common
{
    /// <summary>
    /// A departments group as the common repositories read and save it.
    /// </summary>
    public class DepartmentsGroupModel
    {
        public string Arabic_Name { get; set; }

        public int DepartmentGroupCode { get; set; }

        public string Name { get; set; }
    }
}
