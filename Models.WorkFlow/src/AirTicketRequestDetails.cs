/*
 * Bundles an air ticket request with its signature list, the consumed ticket record, the
 * requesting employee's data and the request type, so one object carries everything about that
 * request.
 */
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;
using Models.Personal;

namespace Models.WorkFlow
{
    public class AirTicketRequestDetails
    {
        public SaveAirTicketModel ConsumedAirTicket { get; set; }
        public AirTicketRequestModel AirTicketRequestNavigation { get; set; }
        public List<AirTicketRequestSignatureModel> AirTicketRequestSignatureNavigation { get; set; }
        public EmployeeModel EmployeeInfo { get; set; }
        public virtual ApiRequestTypeModel RequestTypeCodeNavigation { get; set; }
    }
}
