namespace Models.BasicData
{
    /// <summary>
    /// An employee of the basic data.
    /// </summary>
    public class EmployeeModel
    {
        public int EmployeeCode { get; set; }

        public bool? Sex { get; set; }

        public string EmployeeGuide { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
