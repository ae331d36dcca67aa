/*
 * Extends AcademicComonModel with a nullable CommitteeTypeCode and a CommitteeCategoryCode whose
 * label comes from AcademicCommonRes.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCommitteeTypeModel : AcademicComonModel
    {
        public int? CommitteeTypeCode { get; set; }
        /// <summary>
        /// Required on an int? rejects only null, so a category code of 0 still passes validation.
        /// </summary>
        [Display(ResourceType = typeof(AcademicCommonRes), Name = nameof(AcademicCommonRes.CommitteeCategoryLabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = nameof(AcademicCommonRes.CommitteeCategoryRequired))]
        public int? CommitteeCategoryCode { get; set; }
    }
}
