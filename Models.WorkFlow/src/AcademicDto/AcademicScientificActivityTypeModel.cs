/*
 * Bilingual name pair plus a nullable scientific-activity-type code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicScientificActivityTypeModel : AcademicComonModel
    {
        public int? ScientificActivityTypeCode { get; set; }
    }
}
