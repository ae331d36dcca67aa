/*
 * Adds a nullable CoExtraCurricularLocationCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCoExtraCurricularLocationModel : AcademicComonModel
    {
        public int? CoExtraCurricularLocationCode { get; set; }
    }
}
