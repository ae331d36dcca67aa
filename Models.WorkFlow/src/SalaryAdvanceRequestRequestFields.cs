/*
 * Adds the salary advance request's own display fields to those inherited from RequestFields: a
 * serial number, two period ranges, a final amount, and a liquidation date and description, plus a
 * dues type name. Every field is text and takes its label from a resource class.
 */
#region Using

using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.Personal.Resources;
using Models.WorkFlow.Resources;

#endregion

namespace Models.WorkFlow
{
    public class SalaryAdvanceRequestRequestFields : RequestFields
    {
        #region Public Properties

        /// <summary>
        /// The serial label comes from WFCommonRes, while the other fields here use
        /// FollowRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "SerialNoLabel")]
        public string Serial { get; set; }

        /// <summary>
        /// The dates and the amount are plain strings, so any formatting must be done before this
        /// model is filled.
        /// </summary>
        [Display(ResourceType = typeof(FollowRequestRes), Name = "FormPeriodDateLabel")]
        public string FormPeriodDate { get; set; }

        [Display(ResourceType = typeof(FollowRequestRes), Name = "ToPeriodDateLabel")]
        public string ToPeriodDate { get; set; }

        [Display(ResourceType = typeof(FollowRequestRes), Name = "VacFormPeriodDateLabel")]
        public string VacFormPeriodDate { get; set; }

        [Display(ResourceType = typeof(FollowRequestRes), Name = "VacToPeriodDateLabel")]
        public string VacToPeriodDate { get; set; }

        [Display(ResourceType = typeof(FollowRequestRes), Name = "FinalAmountLabel")]
        public string FinalAmount { get; set; }

        [Display(ResourceType = typeof(FollowRequestRes), Name = "LiquidationDateLabel")]
        public string LiquidationDate { get; set; }

        /// <summary>
        /// The description is labelled with the DuesTypeDescriptionLabel key, so it shows the dues
        /// type description caption.
        /// </summary>
        [Display(ResourceType = typeof(FollowRequestRes), Name = "DuesTypeDescriptionLabel")]
        public string LiquidationTypeDescription { get; set; }

        [Display(ResourceType = typeof(FollowRequestRes), Name = "DuesTypeNameLabel")]
        public string DuesTypeName { get; set; }

        #endregion
    }
}
