/*
 * Time-sheet request field set that adds nothing to the inherited RequestFields members.
 */
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class TimeSheetRequestFields : RequestFields
    {
    }
}
