/*
 * Adds a nullable CommitteeRoleCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCommitteeRoleModel:AcademicComonModel
    {
        public int? CommitteeRoleCode { get; set; }
    }
}
