/*
 * Adds a nullable RecurrenceTypeCode to the members inherited from AcademicComonModel.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class AcademicRecurrenceTypeModel : AcademicComonModel
    {
        public int? RecurrenceTypeCode { get; set; }
    }
}
