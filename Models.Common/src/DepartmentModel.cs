namespace Models.Common
{
    /// <summary>
    /// A department of the organisation.
    /// </summary>
    public class DepartmentModel
    {
        public string DepartmentCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string DivisionCode { get; set; }

        public int ManagerCode { get; set; }
    }
}
