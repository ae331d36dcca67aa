/*
 * Adds a nullable LevelCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCourseLevelModel : AcademicComonModel
    {
        public int? LevelCode { get; set; }
    }
}
