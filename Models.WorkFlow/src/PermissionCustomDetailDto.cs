/*
 * Bundles a permission request with the context shown alongside it: the monthly permission count,
 * the shift type, whether signature comments are required on approve or refuse, the employee and
 * the attendance record.
 */
using Models.Personal;


namespace Models.WorkFlow
{
    public class PermissionCustomDetailDto
    {
        public ApiPermissionRequestModel PermissionRequestNavigation { get; set; }
        public int PermissionCountPerMonth { get; set; }
        public string ShiftType { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public Models.Personal.EmployeeModel EmployeeInfo { get; set; }
        public TimeAttendanceModel TimeAttendance { get; set; }
    }
}
