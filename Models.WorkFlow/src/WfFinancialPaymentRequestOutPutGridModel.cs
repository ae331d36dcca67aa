/*
 * Extends the master-request grid row with financial payment columns: invoice number and nullable
 * amount, payment type code and name, and cost center code and name, none of them validated.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;


namespace Models.WorkFlow
{
public class WfFinancialPaymentRequestOutPutGridModel: WfMasterRequestOutPutGridModel
    {
        public string InvoiceNumber { get; set; }


        public int FinancialPaymentTypeCode { get; set; }

        public string FinancialPaymentTypeName { get; set; }

        public int CostCenterCode { get; set; }
        public double? InvoiceAmount { get; set; }
        

        public string CostCenterName { get; set; }
    }
}
