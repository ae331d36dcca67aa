/*
 * Per-job setting for one recruitment column, linked to its recruit job as master through
 * RecruitJobCode. It holds two flags, IsOnline and ShowConditionJob, and the column's name for
 * display.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobOnlineColumn", Schema = "dbo")]
    [PrimaryKey("RecruitJobOnlineColumnCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobOnlineColumnModel : IAuditModel
    {
        public int RecruitJobOnlineColumnCode { get; set; }

        public int RecruitJobCode { get; set; }

        public int RecruitColumnCode { get; set; }

        public bool IsOnline { get; set; }

        public bool ShowConditionJob { get; set; }

        public string RecruitColumnName { get; set; }
    }
}
