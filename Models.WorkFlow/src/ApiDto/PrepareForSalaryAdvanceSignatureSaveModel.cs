/*
 * Bundles what saving a salary advance signature needs: the request, the employee,
 * comment-mandatory flags, follow-up advance rows and two separate lists of signature files.
 * SalaryAdvanceRequestModel links a master request code to a follow request code.
 */
using Models.Common;
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class PrepareForSalaryAdvanceSignatureSaveModel
    {
        public List<MasterRequestsSignatureFileModel> PreviousMasterRequestsSignatureFiles { get; set; }

        public ApiMasterRequestsModel MasterRequest { get; set; }
        public EmployeeModel EmployeeInfoNavigations { get; set; }
        public bool SignatureRefusedCommentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public List<FollowRequestSalaryAdvanceOutPutGridModel> FollowRequestSalaryAdvance { get; set; }
        /// <summary>
        /// This is a second file list of the same type as PreviousMasterRequestsSignatureFiles, and
        /// the two lists are not merged here.
        /// </summary>
        public List<MasterRequestsSignatureFileModel> MasterRequestsSignatureFiles{ get; set; }

    }

    public class SalaryAdvanceRequestModel
    {
        public int MasterRequestCode { get; set; }
        public int FollowRequestCode { get; set; }
        public virtual MasterRequestsModel WF_MasterRequests { get; set; }
    }


}
