namespace Models.Common
{
    /// <summary>
    /// A close attendance detail as the common repositories read and save it.
    /// </summary>
    public class CloseAttendanceDetailModel
    {
        public int CloseAttendanceCode { get; set; }

        public int? EmployeeCode { get; set; }
    }
}
