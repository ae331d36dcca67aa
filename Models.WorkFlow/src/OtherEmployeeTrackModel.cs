/*
 * Maps a row of WF_OtherEmployeeTrack in schema dbo, keyed by EmployeeTrackId, linking an
 * employee, a request type and a track, with name fields and RequestTypeModel and TrackModel
 * objects for display.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_OtherEmployeeTrack", Schema = "dbo")]
    [PrimaryKey("EmployeeTrackId")]
    public class OtherEmployeeTrackModel : IAuditModel
    {
        public int? EmployeeTrackId { get; set; }
        [Display(ResourceType = typeof(EmployeeTrackRes), Name = "EmployeeNameLabel")]
        public int? EmployeeId { get; set; }
        /// <summary>
        /// RequestTypeId is a plain int, so its Required check cannot fail and an unset 0 passes.
        /// </summary>
        [Display(ResourceType = typeof(EmployeeTrackRes), Name = "RequestType")]
        [Required(ErrorMessageResourceType = typeof(EmployeeTrackRes), ErrorMessageResourceName = "RequestTypeRequired")]
        public int RequestTypeId { get; set; }
        /// <summary>
        /// TrackId is nullable, so Required rejects a missing track; EmployeeId has no such check
        /// and may stay null.
        /// </summary>
        [Display(ResourceType = typeof(EmployeeTrackRes), Name = "TrackName")]
        [Required(ErrorMessageResourceType = typeof(EmployeeTrackRes), ErrorMessageResourceName = "TrackRequired")]
        public int? TrackId { get; set; }
        public int? OtherCode { get; set; }
        public string VacationName { get; set; }
        public string GeneralRequestName { get; set; }
        public string PermissionName { get; set; }
        public string MonthlyEffectTypeName { get; set; }

        public string EmployeeName { get; set; }
        public string RequestTypeName { get; set; }
        public string TrackName { get; set; }
        public string SectionName { get; set; }
        public string SectionCode { get; set; }

        public RequestTypeModel WF_RequestType { get; set; }
        public TrackModel WF_Track { get; set; }

    }
}
