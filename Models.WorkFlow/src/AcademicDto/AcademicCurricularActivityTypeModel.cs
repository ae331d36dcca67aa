/*
 * Extends AcademicComonModel with a nullable CurricularActivityTypeCode and a mandatory, positive
 * CurricularActivityCategoryCode.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCurricularActivityTypeModel : AcademicComonModel
    {
        public int? CurricularActivityTypeCode { get; set; }
        /// <summary>
        /// On a non-nullable int, Required never sees null. The Range check reuses the same message
        /// and rejects the default 0 and negative values: 0 fails, 1 passes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = nameof(AcademicCommonRes.CurricularActivityCategoryRequired))]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = nameof(AcademicCommonRes.CurricularActivityCategoryRequired))]
        public int CurricularActivityCategoryCode { get; set; }
    }
}
