/*
 * Adds a nullable NURoleCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicNURoleModel : AcademicComonModel
    {
        public int? NURoleCode { get; set; }
    }
}
