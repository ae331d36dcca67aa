/*
 * Links an employee to a track for a given transaction type, mapped to table AC_EmployeeTrack,
 * with name fields and navigation objects for display.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("EmployeeTrackCode")]
    [Table("AC_EmployeeTrack", Schema = "dbo")]
    public class EmployeeTrackModel : IAuditModel
    {
        public int? EmployeeTrackCode { get; set; }

        [Display(ResourceType = typeof(Resources.EmployeeTrackRes), Name = "EmployeeNameLabel")]
        public int? EmployeeCode { get; set; }

        /// <summary>
        /// A non-nullable int always has a value, so Required does not reject the default 0 here.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmployeeTrackRes), Name = "TransactionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmployeeTrackRes), ErrorMessageResourceName = "TransactionTypeRequired")]
        public int TransactionTypeCode { get; set; }

        /// <summary>
        /// Unlike TransactionTypeCode, this is nullable, so Required does reject a missing track.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmployeeTrackRes), Name = "TrackName")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmployeeTrackRes), ErrorMessageResourceName = "TrackRequired")]
        public int? TrackCode { get; set; }

        public string EmployeeName { get; set; }

        public string TransactionTypeName { get; set; }

        public string TrackName { get; set; }

        public string SectionName { get; set; }

        public string SectionCode { get; set; }

        /// <summary>
        /// TransactionType and Track hold full related models beside their plain code properties.
        /// </summary>
        public TransactionTypeModel TransactionType { get; set; }

        public TrackModel Track { get; set; }
    }
}
