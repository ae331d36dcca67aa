/*
 * Bundles residency fee types, request details and earlier signature files. Here the files use
 * ApiMasterRequestsSignatureFilesModel, which carries base64 content and a step number.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ResidenceReqtCustomDetailsModel
    {
        public List<TypeResidencyFeesModel> ResidencyFees { get; set; }
        public ApiMasterRequestsModel RequestDetails { get; set; }
        public List<ApiMasterRequestsSignatureFilesModel> PreviousMasterRequestsSignatureFiles { get; set; }
    }
}
