namespace Models.Common
{
    /// <summary>
    /// A security user employee as the common repositories read and save it.
    /// </summary>
    public class SecurityUserEmployeeModel
    {
        public int EmployeeCode { get; set; }

        public string EmployeeName { get; set; }

        public string EmployeeNameAr { get; set; }

        public bool FullOption { get; set; }

        public bool IsSelected { get; set; }

        public string LevelName { get; set; }

        public byte LocationCode { get; set; }

        public int? SecurityUserCode { get; set; }

        public int? SerialNo { get; set; }
    }
}
