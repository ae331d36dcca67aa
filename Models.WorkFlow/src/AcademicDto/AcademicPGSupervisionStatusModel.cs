/*
 * Adds a nullable PGSupervisionStatusCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicPGSupervisionStatusModel : AcademicComonModel
    {
       public int? PGSupervisionStatusCode { get; set; }
    }
}
