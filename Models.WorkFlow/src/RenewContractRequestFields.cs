/*
 * Adds English and Arabic contract name text to RequestFields for a renew-contract request; the
 * properties are called SubContractName, but their labels come from the ContractNameEn and
 * ContractNameAr resource entries.
 */
using Models.Common;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public sealed class RenewContractRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(RenewContractRequestRes), Name = nameof(RenewContractRequestRes.ContractNameEn))]
        public string SubContractName { get; set; }

        [Display(ResourceType = typeof(RenewContractRequestRes), Name = nameof(RenewContractRequestRes.ContractNameAr))]
        public string SubContractNameAr { get; set; }
    }
}
