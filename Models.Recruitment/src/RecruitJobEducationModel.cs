/*
 * Links a recruit job, its master through RecruitJobCode, to one education status code. It also
 * holds the status name and the full status model for display.
 */
using Models.Base;
using Models.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobEducations", Schema = "dbo")]
    [PrimaryKey("RecruitJobEducationCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobEducationModel : IAuditModel
    {
        public int RecruitJobEducationCode { get; set; }

        public int RecruitJobCode { get; set; }

        public int EducationStatusCode { get; set; }

        public string EducationStatusName { get; set; }

        public virtual EducationStatusModel EducationStatu { get; set; }

    }
}
