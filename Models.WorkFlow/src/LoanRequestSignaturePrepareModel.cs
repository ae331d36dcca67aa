/*
 * Gathers what a loan request signature step needs: the approve and refuse comment rules, the
 * employee, the loan request, its signature files, a nullable annual maximum exceed amount and the
 * employee's installment history.
 */
using Models.Base;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class LoanRequestSignaturePrepareModel
    {
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public EmployeeModel Employee { get; set; }
        public LoanRequestApiModel LoanRequest { get; set; }
        public List<ApiRequestSignaturesFileModel> RequestSignaturesFiles { get; set; }
        public decimal? LoansAnnuaMaximumExceedAmount { get; set; }
        public List<InstallmentModel> EmployeeInstallmentHistory { get; set; }
    }
}
