/*
 * Bundles what a bonus request signature needs: the employee, the request details, two flags
 * saying whether refusal or approval must carry a comment, and the files from earlier signatures.
 */
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class BonusRequestCustomDetailsSignModel
    {
        public EmployeeModel EmployeeInfo { get; set; }
        public ApiMasterRequestsModel RequestDetails { get; set; }
        public bool SignatureRefusedCommentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public List<MasterRequestsSignatureFileModel> PreviousMasterRequestsSignatureFiles { get; set; }

    }


}
