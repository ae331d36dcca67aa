namespace Models.Personal
{
    /// <summary>
    /// An employee's personal details.
    /// </summary>
    public class EmployeeModel
    {
        public int EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string English_Name { get; set; }

        public string EMail { get; set; }

        public byte? LevelCode { get; set; }

        public int? DelegationId { get; set; }

        public string Mobile { get; set; }

        public byte? Active { get; set; }

        public int? UserId { get; set; }

        public bool IsSelected { get; set; }

        public byte? LocationCode { get; set; }

        public string PositionCode { get; set; }

        public string UserFullName { get; set; }

        public string SectionName { get; set; }
        public System.DateTime? HiringDate { get; set; }
        public string HiringDateHijri { get; set; }
        public System.DateTime? BirthDate { get; set; }
        public System.DateTime? ContractDate { get; set; }
        public System.DateTime? ContractExpireDate { get; set; }
        public byte? ContractCode { get; set; }
        public string ContractName { get; set; }
        public string CostCenter { get; set; }
        public int? CurrencyCode { get; set; }
        public byte? BankCode { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public string SectionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public string DivisionCode { get; set; }
        public string DivisionName { get; set; }
        public string EmployeeGuide { get; set; }
        public string LevelName { get; set; }
        public string LocationName { get; set; }
        public int? ManagerCode { get; set; }
        public string ManagerSectionName { get; set; }
        public string NationalityName { get; set; }
        public string PositionName { get; set; }
        public string ResidenceNumber { get; set; }
        public bool? Sex { get; set; }
        public string ShortName { get; set; }
        public string ShortNameAr { get; set; }
        public double? StandardNet { get; set; }
        public double? TotalSalary { get; set; }
        public double? AttendWorkingHours { get; set; }
        public bool? OutofattendanceMachine { get; set; }
    }
}
