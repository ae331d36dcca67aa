namespace Models.Personal
{
    public class Employee_EmployeeGroupModel
    {
        public int Employee_EmployeeGroupCode { get; set; }
        public int EmployeeCode { get; set; }
        public int EmployeeGroupCode { get; set; }
    }
}
