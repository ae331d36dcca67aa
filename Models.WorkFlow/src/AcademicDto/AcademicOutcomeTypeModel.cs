/*
 * Extends AcademicComonModel with an outcome type code, a selection flag, a file name and a
 * CoExtraCurricularActivityCode.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicOutcomeTypeModel :AcademicComonModel
    {
        public int? OutcomeTypeCode { get; set; }
        public bool IsSelected { get; set; }
        public string FileName { get; set; }
        public int? CoExtraCurricularActivityCode { get; set; }
    }
}
