/*
 * Pairs the item lines of a store transaction request with one signature record of its master
 * request, returned together as a single object.
 */
using System.Collections.Generic;
using Models.BasicData;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class ApiStoreTransactionRequestsSearchModel
    {
        public List<StoreTransactionRequestsDetailsModel> StoreTransactionRequestsDetailsDto { get; set; }
        public ApiMasterRequestsSignatureModel MasterRequestSigntaureDto { get; set; }
    }
}
