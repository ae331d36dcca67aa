namespace DAL.Common
{
    using System;

    public partial class EmployeeMobileAppData
    {
        public int EmployeeCode { get; set; }
        public string WhatsappNumberKey { get; set; }
        public string WhatsappNumber { get; set; }
    }
}
