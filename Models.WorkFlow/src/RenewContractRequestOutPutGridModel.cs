/*
 * Extends the master-request grid row with a renew-contract request's new and old contract codes,
 * names and date ranges, its documented flag and a contract expiry date.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class RenewContractRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        /// <summary>
        /// Shown with the ContractExpireDatelabel resource and formatted as yyyy-MM-dd, also in
        /// edit mode; the other dates have no format attribute.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ContractExpireDatelabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ContractExpireDate { get; set; }
        public byte? ContractCode { get; set; }
        public DateTime? ContractFromDate { get; set; }
        public DateTime? ContractToDate { get; set; }
        public byte? OldContractCode { get; set; }
        public DateTime? OldContractFromDate { get; set; }
        public DateTime? OldContractToDate { get; set; }
        public bool IsDocumented { get; set; }
        public string ContractName { get; set; }
        public string OldContractName { get; set; }

    }
}
