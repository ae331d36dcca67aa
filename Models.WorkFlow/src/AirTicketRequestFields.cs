/*
 * Extends RequestFields with two air ticket date fields. Both are plain strings, and their display
 * labels come from the AirTicketRequestRes resource class.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class AirTicketRequestFields: RequestFields
    {
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketFromDateLabel")]
        public string TicketFromDate { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketToDateLabel")]
        public string TicketToDate { get; set; }
    }
}
