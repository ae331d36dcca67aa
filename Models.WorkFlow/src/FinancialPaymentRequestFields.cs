/*
 * Extends RequestFields with a TransferDate held as a string and labelled with the promotion-date
 * text from PromotionRequestRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class FinancialPaymentRequestFields : RequestFields
    {
       

        [Display(ResourceType = typeof(PromotionRequestRes), Name = nameof(PromotionRequestRes.PromotionDateLabel))]
        public string TransferDate { get; set; }
    }
    
    
}
