using System;

namespace Models.WorkFlow
{
    /// <summary>
    /// The employee's data printed on a request's report.
    /// </summary>
    public class RequestEmployeeDataReportModel
    {
        public double? BasicSalary { get; set; }

        public double? TotalSalary { get; set; }

        public string CityName { get; set; }

        public string CityNameAr { get; set; }

        public string DepartmentName { get; set; }

        public DateTime? HiringDate { get; set; }

        public byte? LocationCode { get; set; }

        public string LocationName { get; set; }

        public string LocationNameAr { get; set; }

        public string PositionNameAr { get; set; }

        public string PositionNameEn { get; set; }
    }
}
