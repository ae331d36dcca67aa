/*
 * Adds a nullable CommitteeAuthorizationCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCommitteeAuthorizationModel : AcademicComonModel
    {
        public int? CommitteeAuthorizationCode { get; set; }
    }
}
