/*
 * Extends RequestFields with the fields of a structural or institutional capability building and
 * expansion request. It holds activity type, authorization and expansion item, each in Arabic and
 * English forms, plus a single title. Every member declared here carries only a Display attribute
 * whose label is read from AcademicStructInstCapBuildExpansionRes. None of them is required by
 * validation in this class.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Structural/Institutional Capability Building and Expansion
    /// </summary>
    public class StructInstCapBuildExpansionRequestFields : RequestFields
    {
        /// <summary>
        /// The Ar and En members of each pair are independent strings, so filling one neither fills
        /// nor requires the other.
        /// </summary>
        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.ActivityTypeArLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string ActivityTypeAr { get; set; }

        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.ActivityTypeEnLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string ActivityTypeEn { get; set; }

        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.AuthorizationArLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string AuthorizationAr { get; set; }

        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.AuthorizationEnLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string AuthorizationEn { get; set; }

        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.ExpansionItemArLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string ExpansionItemAr { get; set; }

        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.ExpansionItemEnLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string ExpansionItemEn { get; set; }        

        /// <summary>
        /// Title has no language pair, unlike the three fields above it.
        /// </summary>
        [Display(Name = nameof(AcademicResources.AcademicStructInstCapBuildExpansionRes.TitleLabel), ResourceType = typeof(AcademicResources.AcademicStructInstCapBuildExpansionRes))]
        public string Title { get; set; }
    }
}
