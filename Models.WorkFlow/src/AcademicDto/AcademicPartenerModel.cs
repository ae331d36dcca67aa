/*
 * Holds one partner's details: an optional nullable PartnerCode, four required strings for title,
 * type, partnership level and formal documentation, and an optional file field, with labels and
 * messages read from AcademicCommonRes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.AcademicResources;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicPartenerModel
    {
        public int? PartnerCode { get; set; }

        /// <summary>
        /// RequiredAttribute on a string rejects null, empty and whitespace-only text by default,
        /// so a title of three spaces fails with TitleRequired; the same applies to the next three
        /// fields.
        /// </summary>
        [Display(Name = "Titlelabel", ResourceType = typeof(AcademicCommonRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = "TitleRequired")]
        public string Title { get; set; }
      
        [Display(Name = "TypeLabel", ResourceType = typeof(AcademicCommonRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = "TypeRequired")]
        public string Type { get; set; }

        [Display(Name = "PartnershipLevelLabel", ResourceType = typeof(AcademicCommonRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = "PartnershipLevelRequired")]
        public string PartnershipLevel { get; set; }

        [Display(Name = "FormalDocumentationLabel", ResourceType = typeof(AcademicCommonRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = "FormalDocumentationRequired")]
        public string FormalDocumentation { get; set; }

        [Display(Name = "FileLabel", ResourceType = typeof(AcademicCommonRes))]
        public string FileUpload { get; set; }

    }
}
