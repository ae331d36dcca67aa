/*
 * Request status lookup that supplies both DepartmentApprovalName variants.
 */
namespace Models.WorkFlow.ApiDto
{
    public class ApiRequestStatusModel
    {

        public byte RequestStatusId { get; set; }
        public string RequestStatusName { get; set; }
        public string RequestStatusNameEn { get; set; }
    }
}
