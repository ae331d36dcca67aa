/*
 * Bilingual name pair plus a nullable thesis-type code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicThesisTypeModel : AcademicComonModel
    {
        public int? ThesisTypeCode { get; set; }
    }
}
