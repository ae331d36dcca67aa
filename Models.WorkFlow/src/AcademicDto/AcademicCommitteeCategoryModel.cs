/*
 * Adds a nullable CommitteeCategoryCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCommitteeCategoryModel : AcademicComonModel
    {
        public int? CommitteeCategoryCode { get; set; }
    }
}
