/*
 * Adds a nullable ProfessionalDevelopmentCommunityServiceStatusCode to the members inherited from
 * AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicProfDevCommServiceStatusModel : AcademicComonModel
    {
        public int? ProfessionalDevelopmentCommunityServiceStatusCode { get; set; }
    }
}
