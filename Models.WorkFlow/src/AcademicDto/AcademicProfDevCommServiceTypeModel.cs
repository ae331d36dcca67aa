/*
 * Adds a nullable ProfessionalDevelopmentCommunityServiceTypeCode to the members inherited from
 * AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicProfDevCommServiceTypeModel : AcademicComonModel
    {
        public int? ProfessionalDevelopmentCommunityServiceTypeCode { get; set; }
    }
}
