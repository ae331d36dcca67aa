/*
 * Holds five text fields of an employee transaction for display, each labelled from
 * EmpTransactionRes; no field is required or length-checked.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Common;

namespace Models.AdminComm
{
    public class EmpTransactionFields
    {
        [Display(ResourceType = typeof(Resources.EmpTransactionRes), Name = "TransactionDateLabel")]
      
        public string TransactionDate{ get; set; }
        [Display(ResourceType = typeof(Resources.EmpTransactionRes), Name = "PriorityDegreeLabel")]
       
        public string PriorityDegree { get; set; }
        [Display(ResourceType = typeof(Resources.EmpTransactionRes), Name = "SubjectLabel")]
      
        public string Subject { get; set; }

        [Display(ResourceType = typeof(Resources.EmpTransactionRes), Name = "TransactionTypeLabel")]
     
        public string TransactionType { get; set; }

        [Display(ResourceType = typeof(Resources.EmpTransactionRes), Name = "EmployeeLabel")]
     
        public string EmployeeName { get; set; }
    }
}
