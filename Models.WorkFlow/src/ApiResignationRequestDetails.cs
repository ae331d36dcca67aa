/*
 * Groups one resignation request with its employee, position and request type objects in a single
 * holder.
 */
using Models.Personal;


namespace Models.WorkFlow
{
   public class ApiResignationRequestDetails
    {
        public ApiResignationRequestModel ResignationRequest { get; set; }
        public EmployeeModel EmployeeInfo { get; set; }
        public PositionModel Position { get; set; }
        public RequestTypeModel RequestType { get; set; }
    }
}
