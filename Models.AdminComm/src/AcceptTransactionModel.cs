/*
 * Plain holder, without validation attributes, for an employee transaction code plus routing type,
 * optional track and user type, comment, employee and notification URL.
 */
namespace Models.AdminComm
{
    public class AcceptTransactionModel
    {
        public int EmpTransactionCode { get; set; }
        public int RoutingType { get; set; }
        public int? TrackCode { get; set; }
        public int? UserTypeCode { get; set; }
        public string Comment { get; set; }
        public int EmployeeCode { get; set; }
        public string NotificationUrl { get; set; }
    }
}
