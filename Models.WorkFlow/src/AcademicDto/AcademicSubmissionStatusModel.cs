/*
 * Bilingual name pair plus a nullable submission-status code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicSubmissionStatusModel : AcademicComonModel
    {
        public int? SubmissionStatusCode { get; set; }
    }
}
