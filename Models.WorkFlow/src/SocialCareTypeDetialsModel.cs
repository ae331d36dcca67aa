/*
 * Holds one level-specific row of a social care type: level code and label, due value, employee
 * percentage and maximum installment count, with a reference back to its parent type.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class SocialCareTypeDetialsModel
    {
        /// <summary>
        /// Both codes are nullable, so a row can be built before either code is known.
        /// </summary>
        public int? SocialCareTypeDetialsCode { get; set; }
        public int? SocialCareTypeCode { get; set; }
        public int LevelCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DueValueLabel))]
        public double DueValue { get; set; }
        /// <summary>
        /// Stored as a double with no range check here.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.EmployeePercentageLabel))]
        public double EmployeePercentage { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.MaxInstallmentsCountLabel))]
        public int MaxInstallmentsCount { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.LevelNameLabel))]
        public string LevelName { get; set; }
        public virtual SocialCareTypeModel SocialCareTypeCodeNavigation { get; set; }
    }
}
