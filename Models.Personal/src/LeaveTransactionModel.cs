using System;

namespace Models.Personal
{
    public class LeaveTransactionModel
    {
        public int Serial { get; set; }
        public int EmployeeCode { get; set; }
        public byte? VacationCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
        public double? DaysCount { get; set; }
        public double MYColor { get; set; }
        public string MyColor { get; set; }
        public string VacationNameAR { get; set; }
        public string VacationNameEN { get; set; }
    }
}
