/*
 * Adds a nullable ProjectTypeCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicProjectTypeModel:AcademicComonModel
    {
        public int? ProjectTypeCode { get; set; }
    }
}
