/*
 * Holds the values shown for a request that moves a section from one division and department to
 * another. Each value is a preformatted string paired with a localized label through its Display
 * attribute. The labels come from WFCommonRes for the shared signatory, receiver and date entries,
 * and from ChangeSectionDepartRequestRes for the old and new division, department and section
 * names. Unlike the other request field classes, it inherits nothing, so it declares its own
 * copies of the signatory, receiver and date properties.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    /// <summary>
    /// Every property is a string with a label only and no validation attributes, so any of them
    /// may be null or empty.
    /// </summary>
    public class ChangeSectionDepartRequestFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatoryNameLabel))]
        public string SignatoryName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatoryNameArLabel))]
        public string SignatoryNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ReceiverUserNameArLabel))]
        public string ReceiverUserNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ReceiverUserNameEnLabel))]
        public string ReceiverUserNameEn { get; set; }

        /// <summary>
        /// RequestDate is kept as text, so any date formatting happens before the value is
        /// assigned.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestDateLabel))]
        public string RequestDate { get; set; }

        /// <summary>
        /// Each old and new name is stored twice, once in Arabic and once in English, and each copy
        /// takes its label from its own resource entry.
        /// </summary>
        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.OldDivisionArLabel))]
        public string OldDivisionAr { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.OldDivisionEnLabel))]
        public string OldDivisionEn { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.NewDivisionArLabel))]
        public string NewDivisionAr { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.NewDivisionEnLabel))]
        public string NewDivisionEn { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.OldDepartmentNameArLabel))]
        public string OldDepartmentAr { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.OldDepartmentNameEnLabel))]
        public string OldDepartmentEn { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.NewDepartmentNameArLabel))]
        public string NewDepartmentAr { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.NewDepartmentNameEnLabel))]
        public string NewDepartmentEn { get; set; }

        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.SectionNameEnLabel))]
        public string SectionNameEn { get; set; }
                                                                                                          
        [Display(ResourceType = typeof(ChangeSectionDepartRequestRes), Name = nameof(ChangeSectionDepartRequestRes.SectionNameArLabel))]
        public string SectionNameAr { get; set; }
    }
}
