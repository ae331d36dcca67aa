namespace DAL.Personal
{
    using System;

    public partial class Emp_GetEmployeeSalaryDetails_Result
    {
        public int BandCode { get; set; }
        public double? Amount { get; set; }
        public string BasisNameAr { get; set; }
        public string BasisNameEn { get; set; }
    }
}
