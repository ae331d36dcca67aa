/*
 * Grid row for reimbursement requests, made of the shared master request columns plus member
 * number and beneficiary name.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class ReimbursementRequestOutPutGridModel: WfMasterRequestOutPutGridModel
    {
        public string MemberNumber { get; set; }
        public string BeneficiaryName { get; set; }
    }
}
