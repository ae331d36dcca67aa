/*
 * Bilingual name pair plus a nullable award-type code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicAwardTypeModel : AcademicComonModel
    {
        public int? AwardTypeCode { get; set; }
    }
}
