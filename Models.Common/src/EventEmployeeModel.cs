namespace Models.Common
{
    /// <summary>
    /// An event employee as the common repositories read and save it.
    /// </summary>
    public class EventEmployeeModel
    {
        public int? EmployeeCode { get; set; }

        public string EmployeeName { get; set; }

        public int EventCode { get; set; }

        public bool IsSelected { get; set; }
    }
}
