/*
 * Bilingual name pair plus a nullable agency-type code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicAgencyTypeModel : AcademicComonModel
    {
        public int? AgencyTypeCode { get; set; }
    }
}
