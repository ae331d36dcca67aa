namespace DAL.Personal
{
    using System;

    public partial class EmployeeLaborOffice
    {
        public int EmployeeLaborOfficeCode { get; set; }
        public int EmployeeCode { get; set; }
        public int? EstablishmentCode { get; set; }
    }
}
