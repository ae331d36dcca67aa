using System;

namespace Models.Personal
{
    public class ResultNetModel
    {
        public int EmployeeCode { get; set; }
        public bool Status { get; set; }
    }
}
