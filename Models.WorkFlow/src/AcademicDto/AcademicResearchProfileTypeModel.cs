/*
 * Bilingual name pair plus a nullable research-profile-type code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicResearchProfileTypeModel : AcademicComonModel
    {
        public int? ResearchProfileTypeCode { get; set; }
    }
}
