using System;
using System.Collections.Generic;

namespace Models.Personal
{
    public class EmpDelegationModel
    {
        public EmpDelegationModel()
        {
            Emp_DelegationDetail = new List<EmpDelegationDetailModel>();
            Emp_DelegationSection = new List<EmpDelegationSectionModel>();
        }

        public int? DelegationId { get; set; }
        public int EmployeeId { get; set; }
        public int DelegatorId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime CreationDate { get; set; }
        public bool IsAddRequest { get; set; }
        public byte? RowStatusCode { get; set; }
        public string EmployeeName { get; set; }
        public string DelegationName { get; set; }
        public List<EmpDelegationDetailModel> Emp_DelegationDetail { get; set; }
        public List<EmpDelegationSectionModel> Emp_DelegationSection { get; set; }
    }
}
