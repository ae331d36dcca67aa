/*
 * Carries a research profile tied to a master request: a profile type, citation metrics,
 * publication totals, a profile link and an employee code. Its labels and validation messages
 * resolve at runtime from ResearchProfileRequestRes. Four values must be non-null for validation
 * to pass: the profile type, Hindex, NoOfCitations and HighestCitation. Each code property sits
 * beside a matching navigation property, so a record can hold both the raw key and the related
 * object.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicResearchProfileModel
    {
        public int? MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.ResearchProfileTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(ResearchProfileRequestRes), ErrorMessageResourceName = nameof(ResearchProfileRequestRes.ResearchProfileTypeRequired))]
        public int? ResearchProfileTypeCode { get; set; }
        /// <summary>
        /// Required checks only for null on these int? metrics, so a value of 0 passes; there is no
        /// Range to bound them.
        /// </summary>
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.HindexLabel))]
        [Required(ErrorMessageResourceType = typeof(ResearchProfileRequestRes), ErrorMessageResourceName = nameof(ResearchProfileRequestRes.HindexRequired))]
        public int? Hindex { get; set; }
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.NoOfCitationsLabel))]
        [Required(ErrorMessageResourceType = typeof(ResearchProfileRequestRes), ErrorMessageResourceName = nameof(ResearchProfileRequestRes.NoOfCitationsRequired))]
        public int? NoOfCitations { get; set; }
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.HighestCitationLabel))]
        [Required(ErrorMessageResourceType = typeof(ResearchProfileRequestRes), ErrorMessageResourceName = nameof(ResearchProfileRequestRes.HighestCitationLabel))]
        public int? HighestCitation { get; set; }
        /// <summary>
        /// The publication totals, impact total and profile URL carry only display labels, so
        /// validation accepts null, and the URL text is not checked as a link.
        /// </summary>
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.TotalNoOfPublishedJournalsLabel))]
        public int? TotalNoOfPublishedJournals { get; set; }
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.TotalNoOfPublishedConferencesLabel))]
        public int? TotalNoOfPublishedConferences { get; set; }
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.TotalImpactTactorsLabel))]
        public double? TotalImpactTactors { get; set; }
        [Display(ResourceType = typeof(ResearchProfileRequestRes), Name = nameof(ResearchProfileRequestRes.ProfileURLLabel))]
        public string ProfileURL { get; set; }
        /// <summary>
        /// EmployeeCode has no display or validation attribute, so it never appears among the
        /// labelled, validated fields.
        /// </summary>
        public int? EmployeeCode { get; set; }
        /// <summary>
        /// The navigation properties are virtual so derived or proxy types can override them;
        /// nothing in this class fills them.
        /// </summary>
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual AcademicResearchProfileTypeModel ResearchProfileTypeCodeNavigation { get; set; }
    }
}
