/*
 * Adds a nullable CommitteeLevelCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCommitteeLevelModel : AcademicComonModel
    {
        public int? CommitteeLevelCode { get; set; }
    }
}
