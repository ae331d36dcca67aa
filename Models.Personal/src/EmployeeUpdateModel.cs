using System;

namespace Models.Personal
{
    public class EmployeeUpdateModel
    {
        public int EmployeeCode { get; set; }
        public string ShortName { get; set; }
        public string ShortNameAr { get; set; }
    }
}
