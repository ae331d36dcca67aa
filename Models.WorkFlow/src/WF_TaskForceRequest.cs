/*
 * Models for task-force requests: the stored detail row of a workflow master request, a lookup of
 * task-force directions, a labelled field set for display, and a grid row. TaskForceRequestModel
 * uses MasterRequestCode as both its key and its foreign key to dbo.WF_MasterRequests, and it
 * requires a direction and a branch. The name fields and the direction navigation travel alongside
 * the codes.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [Table("WF_TaskForceRequest", Schema = "dbo")]
    [PrimaryKey(nameof(MasterRequestCode))]
    [MasterTableForeignKey(nameof(MasterRequestCode))]
    [MasterTable("WF_MasterRequests", "dbo")]
    public class TaskForceRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }

        /// <summary>
        /// No validation attributes apply, so the current branch is accepted as supplied.
        /// </summary>
        public int CurrentBranchCode { get; set; }

        /// <summary>
        /// This code is nullable, so Required does fail when no direction is chosen, unlike the int
        /// branch code below.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(TaskForceRequestRes), ErrorMessageResourceName = "MsgPleaseEnterTheDirection")]
        public int? TaskForceDirectionCode { get; set; }

        /// <summary>
        /// Because TaskForceBranchCode is a plain int, Required never fails; an unselected branch
        /// arrives as 0, which Range rejects.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(TaskForceRequestRes), ErrorMessageResourceName = "MsgPleaseSelectBranch")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(TaskForceRequestRes), ErrorMessageResourceName = "MsgPleaseSelectBranch")]
        public int TaskForceBranchCode { get; set; }

        public string TaskForceDirectionName { get; set; }
        public string CurrentBranchName { get; set; }
        public string TaskForceBranchName { get; set; }
        public virtual TaskForceDirectionModel TaskForceDirectionsCodeNavigation { get; set; }
    }

  /// <summary>
  /// Direction lookup with a nullable code and English and Arabic names, labelled from
  /// TaskForceRequestRes. It has no table or key attributes here.
  /// </summary>
  public class TaskForceDirectionModel
    {
    
        public int? TaskForceDirectionCode { get; set; }

        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "DirectionRequestTypeEnLabel")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "DirectionRequestTypeArLabel")]
        public string Arabic_Name { get; set; }
    }

   


    /// <summary>
    /// Adds to the inherited RequestFields the direction text and the current and task-force branch
    /// names in Arabic and English, each with its own resource label.
    /// </summary>
    public class TaskForceRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "DirectionTypeLabel")]
        public string TaskForceDirection { get; set; }

        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "CurrentBranchNameArLable")]
        public string CurrentBranchNameAr { get; set; }

        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "TaskForceBranchNameArLabel")]
        public string TaskForceBranchNameAr { get; set; }

        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "CurrentBranchNameEnLable")]
        public string CurrentBranchNameEn { get; set; }

        [Display(ResourceType = typeof(TaskForceRequestRes), Name = "TaskForceBranchNameEnLabel")]
        public string TaskForceBranchNameEn { get; set; }

    }


    /// <summary>
    /// Grid row for task-force requests: the common master-request columns plus the branch and
    /// direction codes and names.
    /// </summary>
    public class TaskForceRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public int CurrentBranchCode { get; set; }
        public int? TaskForceDirectionCode { get; set; }
        public int TaskForceBranchCode { get; set; }
        public string CurrentBranchName { get; set; }
        public string TaskForceBranchName { get; set; }
        public string TaskForceDirectionName { get; set; }
    }
}
