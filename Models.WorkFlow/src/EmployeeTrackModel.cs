/*
 * Maps one row of the dbo.WF_EmployeeTrack table, keyed by EmployeeTrackId, that links an employee
 * and a request type to a track, along with user, group and status values. Next to these ids it
 * holds name strings and RequestType and Track model objects for the same row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.BasicData;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// Defines the class EmployeeTrack .
    /// This class for EmployeeTrack model and contains all properities of EmployeeTrack
    /// </summary>
    [Table("WF_EmployeeTrack", Schema = "dbo")]
    [PrimaryKey("EmployeeTrackId")]
    public class EmployeeTrackModel : IAuditModel
    {
        /// <summary>
        /// Constructor of the class
        /// </summary>
        public EmployeeTrackModel()
        {

        }
        /// <summary>
        /// The key is nullable, so it can be left without a value.
        /// </summary>
        public int? EmployeeTrackId { get; set; }

        [Display(ResourceType = typeof(EmployeeTrackRes), Name = "EmployeeNameLabel")]
        public int? EmployeeId { get; set; }

        /// <summary>
        /// Required cannot fail on this non-nullable int, since 0 is not null.
        /// </summary>
        [Display(ResourceType = typeof(EmployeeTrackRes), Name = "RequestType")]
        [Required(ErrorMessageResourceType = typeof(EmployeeTrackRes), ErrorMessageResourceName = "RequestTypeRequired")]
        public int RequestTypeId { get; set; }

        /// <summary>
        /// TrackId is nullable, so here Required does reject a missing value.
        /// </summary>
        [Display(ResourceType = typeof(EmployeeTrackRes), Name = "TrackName")]
        [Required(ErrorMessageResourceType = typeof(EmployeeTrackRes), ErrorMessageResourceName = "TrackRequired")]
        public int? TrackId { get; set; }

        public int? UserId { get; set; }
        public byte? Active { get; set; }
        public int? HRStatusCode { get; set; }

        public string EmployeeName { get; set; }
        public string UserName { get; set; }
        public int? GroupId { get; set; }
        public string RequestTypeName { get; set; }
        public string TrackName { get; set; }
        public bool IsOverloadBudget { get; set; }
        public string SectionName { get; set; }
        public string SectionCode { get; set; }
        /// <summary>
        /// These are the related request type and track objects, held next to their ids and names.
        /// </summary>
        public RequestTypeModel WF_RequestType { get; set; }
        public TrackModel WF_Track { get; set; }
    }
}
