/*
 * Binds a renew-contract request tied to a master request: a required new contract code, optional
 * new start and end dates, an older code and date range, and a documented flag. Four read-only
 * properties render the nullable dates as yyyy-MM-dd text for display.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class RenewContractRequestModel
    {
        public int MasterRequestCode { get; set; }
        /// <summary>
        /// Byte code, 0 to 255, checked as required with ContractCodeRequired as the message.
        /// </summary>
        [Display(ResourceType = typeof(RenewContractRequestRes), Name = nameof(RenewContractRequestRes.ContractCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(RenewContractRequestRes), ErrorMessageResourceName = nameof(RenewContractRequestRes.ContractCodeRequired))]
        public byte ContractCode { get; set; }
        /// <summary>
        /// Neither date has a Required attribute, so both may be left null; DisplayFormat applies
        /// yyyy-MM-dd in edit fields too.
        /// </summary>
        [Display(ResourceType = typeof(RenewContractRequestRes), Name = nameof(RenewContractRequestRes.ContractStartDateFromLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ContractFromDate { get; set; }
        [Display(ResourceType = typeof(RenewContractRequestRes), Name = nameof(RenewContractRequestRes.ContractStartDateToLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ContractToDate { get; set; }
        /// <summary>
        /// The old code and dates have no labels or validation attributes of their own.
        /// </summary>
        public byte? OldContractCode { get; set; }
        public DateTime? OldContractFromDate { get; set; }
        public DateTime? OldContractToDate { get; set; }
        public bool IsDocumented { get; set; }
        /// <summary>
        /// A null date becomes DateTime.MinValue through GetValueOrDefault, so this property and
        /// the three similar ones below return the minimum-date text, never an empty string.
        /// </summary>
        public string ContractFromDateString
        {
            get
            {
                return ContractFromDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }

        }
        public string ContractToDateString
        {
            get
            {
                return ContractToDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }

        }
        public string OldContractFromDateString
        {
            get
            {
                return OldContractFromDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }

        }

        public string OldContractToDateString
        {
            get
            {
                return OldContractToDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }

        }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual ApiContractModel ContractNavigation { get; set; }


    }
}
