/*
 * Links one publication to a postgraduate supervision request by their codes; only the supervision
 * code may be null.
 */
namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Pgsupervision Publication Model
    /// </summary>
    public class AcademicPgsupervisionPublicationModel
    {
        public int? PgsupervisionCode { get; set; }
        public int PublicationCode { get; set; }
        public int MasterRequestCode { get; set; }
    }
}
