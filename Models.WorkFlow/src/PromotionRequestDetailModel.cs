/*
 * Defines the per-band amount lines of a promotion request. PromotionRequestDetailModel carries
 * attributes naming table WF_PromotionRequestDetail and its master WF_PromotionRequest, linked
 * through PromotionRequestCode, with old and new decimal amounts plus optional currency amounts
 * and a currency code. ApiPromotionRequestDetailModel repeats these fields and adds band name,
 * status colour and effect values.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_PromotionRequestDetail", Schema="dbo")]
    [PrimaryKey("PromotionRequestDetailCode")]
    [MasterTable("WF_PromotionRequest","dbo")]
    [MasterTableForeignKey("PromotionRequestCode")]
    public class PromotionRequestDetailModel:IAuditModel
    {

        public int PromotionRequestDetailCode { get; set; }

        public int PromotionRequestCode { get; set; }

        public int BandCode { get; set; }

        public decimal OldAmount { get; set; }

        public decimal NewAmount { get; set; }

        public decimal? OldAmountCurrency { get; set; }

        public decimal? NewAmountCurrency { get; set; }

        public byte? CurrencyCode { get; set; }

        public PromotionRequestDetailModel()
        {
        }
    }


    public class ApiPromotionRequestDetailModel
    {
        public int PromotionRequestDetailCode { get; set; }

        public int PromotionRequestCode { get; set; }

        public int BandCode { get; set; }

        public decimal OldAmount { get; set; }

        public decimal NewAmount { get; set; }

        public string BandName { get; set; }
        public string StatusColor { get; set; }
        /// <summary>
        /// Effect values are plain settable properties. Nothing here derives them from OldAmount
        /// and NewAmount, so whoever fills this object must supply them.
        /// </summary>
        public decimal EffectAmountValue { get; set; }

        public decimal? OldAmountCurrency { get; set; }

        public decimal? NewAmountCurrency { get; set; }

        public byte? CurrencyCode { get; set; }

        public decimal EffectAmountCurrencyValue { get; set; }
    }
}
