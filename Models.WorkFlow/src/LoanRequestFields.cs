/*
 * Adds loan-specific fields to RequestFields: amount, number of installments and notes, all kept
 * as strings, with display labels drawn from the common and loan resource classes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class LoanRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = "AmountLabel")]
        public string Amount { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "NumberOfInstallmentLabel")]
        public string NumberOfInstallment { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "CommentLabel")]
        public string Notes { get; set; }

    }
}
