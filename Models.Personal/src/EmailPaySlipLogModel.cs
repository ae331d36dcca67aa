using System;

namespace Models.Personal
{
    public class EmailPaySlipLogModel
    {
        public string ToUser { get; set; }
        public int EmployeeCode { get; set; }
        public bool Status { get; set; }
        public string ErrorMessage { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public int CreatedBy { get; set; }
        public double Net { get; set; }
    }
}
