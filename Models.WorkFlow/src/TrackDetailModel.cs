/*
 * Holds one step of a workflow track, mapped to dbo.WF_TrackDetail as a child of dbo.WF_Track
 * through TrackId. Each row ties a step number to a user type, with an optional specific user, and
 * says whether the step can be skipped.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Base.Resources;
using Models.BasicData.Resources;


namespace Models.WorkFlow
{
    [Table("WF_TrackDetail", Schema = "dbo")]
    [PrimaryKey("TrackDetailId")]
    [MasterTable("WF_Track", "dbo")]
    [MasterTableForeignKey("TrackId")] 
    public class TrackDetailModel : IAuditModel
    {
        #region Properties
        /// <summary>
        /// Nullable so that a row not yet saved can carry no key.
        /// </summary>
        public int? TrackDetailId { get; set; }

        public int? TrackId { get; set; }

        public int UserTypeId { get; set; }

        public int? UserId { get; set; }

        public int StepNumber { get; set; }

        public string UserTypeName { get; set; }


        public bool Skippable { get; set; }

        public string UniqueId { get; set; }

        public bool IsRecommandOnly { get; set; }
        
        #endregion 
    }
}
