/*
 * Bundles the financial payment types, a request's details and files from earlier signatures into
 * one object.
 */
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class FinancialPaymentHRReqtCustomDetailsModel
    {

        public List<FinancialPaymentTypeModel> FinancialPaymentTypes { get; set; }
        public ApiMasterRequestsModel RequestDetails { get; set; }
        public List<MasterRequestsSignatureFileModel> PreviousMasterRequestsSignatureFiles { get; set; }

    }


}
