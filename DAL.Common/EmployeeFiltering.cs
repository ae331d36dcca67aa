namespace DAL.Common
{
    using System;

    public partial class EmployeeFiltering
    {
        public byte TypeCode { get; set; }
        public int ReferenceId { get; set; }
        public int EmployeeFiltersId { get; set; }
        public byte? FromLocationCode { get; set; }
        public byte? ToLocationCode { get; set; }
        public string FromDivisionCode { get; set; }
        public string ToDivisionCode { get; set; }
        public string FromDepartmentCode { get; set; }
        public string ToDepartmentCode { get; set; }
        public string FromSectionCode { get; set; }
        public string ToSectionCode { get; set; }
        public string FromPositionCode { get; set; }
        public string ToPositionCode { get; set; }
        public byte? FromLevelCode { get; set; }
        public byte? ToLevelCode { get; set; }
        public DateTime? FromContractDate { get; set; }
        public DateTime? ToContractDate { get; set; }
        public DateTime? FromProbationDate { get; set; }
        public DateTime? ToProbationDate { get; set; }
        public DateTime? FromContractExpireDate { get; set; }
        public DateTime? ToContractExpireDate { get; set; }
        public DateTime? FromHiringDate { get; set; }
        public DateTime? ToHiringDate { get; set; }
        public bool? IsActive { get; set; }
        public int? FromDepartmentGroupCode { get; set; }
        public int? ToDepartmentGroupCode { get; set; }
        public int? FromDivisionGroupCode { get; set; }
        public int? ToDivisionGroupCode { get; set; }
        public string DepartmentGroupCodes { get; set; }
        public string DivisionGroupCodes { get; set; }
        public int? FromSectionGroupCode { get; set; }
        public int? ToSectionGroupCode { get; set; }
        public int? FromPositionsGroupCode { get; set; }
        public int? ToPositionsGroupCode { get; set; }
        public string PositionGroupCodes { get; set; }
        public string SectionGroupCodes { get; set; }
        public string LocationCodes { get; set; }
        public string DivisionCodes { get; set; }
        public string DepartmentCodes { get; set; }
        public string SectionCodes { get; set; }
        public string PositionCodes { get; set; }
        public string LevelCodes { get; set; }
        public int? SalaryPayWayCode { get; set; }
    }
}
