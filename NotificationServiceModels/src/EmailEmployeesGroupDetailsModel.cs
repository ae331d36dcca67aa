/*
 * Links one employee and that member's e-mail address to an employee group.
 */
namespace NotificationServiceModels
{
    public class EmailEmployeesGroupDetailsModel
    {
        /// <summary>
        /// Nullable, unlike the plain int group key below.
        /// </summary>
        public int? EmailEmployeeGroupDetailsId { get; set; }
        public int EmailEmployeeGroupId { get; set; }
        public int EmployeeCode { get; set; }
        public string EMail { get; set; }
        public string EmployeeName { get; set; }
        public bool IsSelected { get; set; }

        public virtual EmailEmployeesGroupModel EmailEmployeesGroup { get; set; }
    }
}
