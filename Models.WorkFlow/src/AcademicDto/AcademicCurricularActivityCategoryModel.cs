/*
 * Adds a nullable CurricularActivityCategoryCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCurricularActivityCategoryModel : AcademicComonModel
    {
        public int? CurricularActivityCategoryCode { get; set; }
    }
}
