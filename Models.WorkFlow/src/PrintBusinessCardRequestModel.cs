/*
 * Describes a business card print request. The entity holds quantity, card language code, contact
 * details and desired names under a master request code. The grid type repeats the quantity,
 * language and contact values on the shared request grid row, without the names or any validation.
 * Labels and messages come from WFCommonRes, CommonRes and ValidationMessageRes.
 */
using Models.Base;
using Models.Base.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ResCommon = Models.WorkFlow.Resources.WFCommonRes;
using ResCommonBase = Models.Base.Resources.CommonRes;
using valResMsg = Models.Base.Resources.ValidationMessageRes;

namespace Models.WorkFlow
{
    #region PrintBusinessCardRequestModel
    public class PrintBusinessCardRequestModel
    {
        public int MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "QuantityBoxesLabel")]
        [Required(ErrorMessageResourceType = typeof(ResCommon), ErrorMessageResourceName = "QuantityBoxesRequired")]
        public int Quantity { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "CardLanguageCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResCommon), ErrorMessageResourceName = "CardLanguageCodeRequired")]
        public int CardLanguageCode { get; set; }
        /// <summary>
        /// EMail is optional. EmailAddress treats null as valid and checks the format only when a
        /// value is given, whereas Mobile is required.
        /// </summary>
        [Display(ResourceType = typeof(ResCommonBase), Name = "MsgEmail")]
        [EmailAddress(ErrorMessageResourceType = typeof(valResMsg), ErrorMessageResourceName = "EmailInvalid")]
        public string EMail { get; set; }
        [Display(ResourceType = typeof(ResCommonBase), Name = "MobileLabel")]
        [Required(ErrorMessageResourceType = typeof(ResCommonBase), ErrorMessageResourceName = "MobileRequired")]
        public string Mobile { get; set; }
        /// <summary>
        /// FaxNo and the desired names carry labels only, with no validation.
        /// </summary>
        [Display(ResourceType = typeof(ResCommonBase), Name = "FaxLabel")]
        public string FaxNo { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "DesiredArabicNameLabel")]
        public string DesiredArabicName { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "DesiredEnglishNameLabel")]
        public string DesiredEnglishName { get; set; }

        public virtual ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
    #endregion

    #region WfPrintBusinessCardRequestOutPutGridModel
    /// <summary>
    /// Leaves out DesiredArabicName and DesiredEnglishName, which the entity has.
    /// </summary>
    public class WfPrintBusinessCardRequestOutPutGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        public int CardLanguageCode { get; set; }
        public int Quantity { get; set; }
        public string EMail { get; set; }
        public string Mobile { get; set; }
        public string FaxNo { get; set; }
    }
    #endregion
}
