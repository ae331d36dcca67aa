/*
 * Adds overtime totals and an event location to RequestFields. The totals are strings, so nothing
 * here checks that they are numeric, and their labels come from PermissionRequestRes.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class OverTimeRequestFields : RequestFields
    {
        [Display(Name = "MinutesLabel", ResourceType = typeof(Resources.PermissionRequestRes))]
        public string TotalMinutes { get; set; }
        [Display(Name = "HoursLabel", ResourceType = typeof(Resources.PermissionRequestRes))]
        public string TotalHours { get; set; }
        [Display(Name = "EventLocationLabel", ResourceType = typeof(Resources.OverTimeRequestRes))]
        public string EventLocation { get; set; }
        public string Comment { get; set; }
    }
}
