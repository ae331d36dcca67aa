/*
 * Adds a nullable PublicationStatusCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicPublicationStatusModel : AcademicComonModel
    {
        public int? PublicationStatusCode { get; set; }
    }
}
