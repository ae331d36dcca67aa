/*
 * Adds a nullable LogisticCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicLogisticModel : AcademicComonModel
    {
        public int? LogisticCode { get; set; }
    }
}
