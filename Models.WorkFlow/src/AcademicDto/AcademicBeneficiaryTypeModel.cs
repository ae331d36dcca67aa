/*
 * Bilingual name pair plus a nullable beneficiary-type code, null when unset.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicBeneficiaryTypeModel : AcademicComonModel
    {
        public int? BeneficiaryTypeCode { get; set; }
    }
}
