/*
 * Adds a nullable InstituteCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicInstituteModel:AcademicComonModel
    {
        public int? InstituteCode { get; set; }
    }
}
