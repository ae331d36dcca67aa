/*
 * Adds a nullable PublicationTypeCode to the members inherited from AcademicComonModel. No
 * attributes apply.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicPublicationTypeModel:AcademicComonModel
    {
        public int? PublicationTypeCode { get; set; }
    }
}
