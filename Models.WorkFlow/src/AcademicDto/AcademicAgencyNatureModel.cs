/*
 * Bilingual name pair plus a nullable agency-nature code for lookups.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicAgencyNatureModel : AcademicComonModel
    {
        public int? AgencyNatureCode { get; set; }
    }
}
