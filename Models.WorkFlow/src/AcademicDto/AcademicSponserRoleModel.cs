/*
 * Bilingual name pair plus a nullable sponser-role code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicSponserRoleModel : AcademicComonModel
    {
        public int? SponserRoleCode { get; set; }
    }
}
