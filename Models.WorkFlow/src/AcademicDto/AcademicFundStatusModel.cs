/*
 * Adds a nullable FundStatusCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicFundStatusModel : AcademicComonModel
    {
        public int? FundStatusCode { get; set; }
    }
}
