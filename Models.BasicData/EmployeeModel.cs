namespace Models.BasicData
{
    /// <summary>
    /// An employee of the basic data.
    /// </summary>
    public class EmployeeModel
    {
        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
