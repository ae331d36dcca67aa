/*
 * Describes one relevance-type lookup entry with English and Arabic names, both required. Its code
 * is nullable, so an entry can be validated before it receives a code.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Relevance Type Model
    /// </summary>
    public class AcademicRelevanceTypeModel
    {
        public int? RelevanceTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.AcademicCommonRes.NameLabel), ResourceType = typeof(AcademicResources.AcademicCommonRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AcademicCommonRes.NameRequired), ErrorMessageResourceType = typeof(AcademicResources.AcademicCommonRes))]
        public string Name { get; set; }

        /// <summary>
        /// Required on strings rejects null, empty and whitespace-only text, so both names must be
        /// filled.
        /// </summary>
        [Display(Name = nameof(AcademicResources.AcademicCommonRes.Arabic_NameLabel), ResourceType = typeof(AcademicResources.AcademicCommonRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AcademicCommonRes.Arabic_NameRequired), ErrorMessageResourceType = typeof(AcademicResources.AcademicCommonRes))]
        public string Arabic_Name { get; set; }
    }
}
