/*
 * Maps one step of a track to table AC_TrackDetail, declared as a child of AC_Track through
 * TrackCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("TrackDetailCode")]
    [Table("AC_TrackDetail", Schema = "dbo")]
    [MasterTable("AC_Track", "dbo")]
    [MasterTableForeignKey("TrackCode")]
    public class TrackDetailModel : IAuditModel
    {
        public int? TrackDetailCode { get; set; }
        public int? TrackCode { get; set; }
        public int UserTypeCode { get; set; }
        /// <summary>
        /// StepNumber orders the user types within one track.
        /// </summary>
        public int StepNumber { get; set; }
        public string UserTypeName { get; set; }

        /// <summary>
        /// A string identifier kept beside the numeric key.
        /// </summary>
        public string UniqueId { get; set; }

    }
}
