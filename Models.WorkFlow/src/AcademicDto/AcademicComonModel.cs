/*
 * Base for the academic lookup models: an English and an Arabic name, each required and capped at
 * 150 characters. Their labels and error messages are read from AcademicCommonRes by key.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicComonModel
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only text, and MaxLength lets a
        /// 150-character name pass but fails at 151; the Arabic name below follows the same rules.
        /// </summary>
        [Display(Name = "NameLabel", ResourceType = typeof(AcademicCommonRes))]
        [Required(ErrorMessageResourceName = "NameRequired", ErrorMessageResourceType = typeof(AcademicCommonRes))]
        [MaxLength(150, ErrorMessageResourceName = "NameExceededMaxLength", ErrorMessageResourceType = typeof(AcademicCommonRes))]
        public string Name { get; set; }

        [Display(Name = "Arabic_NameLabel", ResourceType = typeof(AcademicCommonRes))]
        [Required(ErrorMessageResourceName = "Arabic_NameRequired", ErrorMessageResourceType = typeof(AcademicCommonRes))]
        [MaxLength(150, ErrorMessageResourceName = "Arabic_NameExceededMaxLength", ErrorMessageResourceType = typeof(AcademicCommonRes))]
        public string Arabic_Name { get; set; }
    }
}
