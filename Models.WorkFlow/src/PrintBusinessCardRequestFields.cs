/*
 * Extends the shared request fields with business card details, each held as text and labelled
 * from WFCommonRes. Unlike PrintBusinessCardRequestModel, quantity is a string here, and the card
 * language appears as separate Arabic and English text instead of one code.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System.ComponentModel.DataAnnotations;
using ResCommon = Models.WorkFlow.Resources.WFCommonRes;

namespace Models.WorkFlow
{

    #region PrintBusinessCardRequestFields
    public class PrintBusinessCardRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(ResCommon), Name = "QuantityBoxesLabel")]
        public string Quantity { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "CardLanguageArLabel")]
        public string CardLanguageAr { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "CardLanguageEnLabel")]
        public string CardLanguageEn { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "DesiredArabicNameLabel")]
        public string DesiredArabicName { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "DesiredEnglishNameLabel")]
        public string DesiredEnglishName { get; set; }
    }

    #endregion
}
