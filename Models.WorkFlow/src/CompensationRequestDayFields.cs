/*
 * Gives rest-day compensation requests their own RequestFields subtype, adding no members.
 */
namespace Models.WorkFlow
{
    public class CompensationRequestDayFields : RequestFields
    {
        public CompensationRequestDayFields()
        {
        }
    }
}
