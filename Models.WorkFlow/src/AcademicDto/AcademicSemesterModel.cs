/*
 * Bilingual name pair plus a nullable semester code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicSemesterModel : AcademicComonModel
    {
        public int? SemesterCode { get; set; }
    }
}
