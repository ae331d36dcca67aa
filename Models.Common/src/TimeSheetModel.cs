namespace Models.Common
{
    /// <summary>
    /// A time sheet as the common repositories read and save it.
    /// </summary>
    public class TimeSheetModel
    {
        public int EmployeeCode { get; set; }

        public string Period { get; set; }

        public int? PYear { get; set; }
    }
}
