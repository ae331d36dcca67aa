/*
 * Records one condition of a new job request, whether it was selected, and its name and category.
 * The attributes map it to dbo.WF_NewJobRequestCondition, keyed by NewJobRequestConditionCode and
 * linked to dbo.WF_NewJobRequest through MasterRequestCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    #region NewJobRequestConditionModel
    [Table("WF_NewJobRequestCondition", Schema = "dbo")]
    [PrimaryKey("NewJobRequestConditionCode")]
    [MasterTable("WF_NewJobRequest", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class NewJobRequestConditionModel : IAuditModel
    {
        public int NewJobRequestConditionCode { get; set; }
        public int MasterRequestCode { get; set; }
        public int ConditionCode { get; set; }
        public bool IsSelected { get; set; }

        public string ConditionName { get; set; }
        public int ConditionCategoryCode { get; set; }
        public string ConditionCategoryName { get; set; }
    }
    #endregion
}
