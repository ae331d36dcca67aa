/*
 * File name given for one required file within a hiring detail, mapped to
 * Rec_HirinigRequiredFiles. The master-table attributes name Rec_HirinigDetails in schema dbo and
 * use HirinigDetailCode as the link to it.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_HirinigRequiredFiles", Schema = "dbo")]
    [PrimaryKey("HirinigRequiredFileCode")]
    [MasterTable("Rec_HirinigDetails", "dbo"), MasterTableForeignKey("HirinigDetailCode")]
    public class HirinigRequiredFilesModel : Models.Base.IAuditModel
    {
        public int HirinigRequiredFileCode { get; set; }
        public int HirinigDetailCode { get; set; }
        public int RecruitRequiredFileCode { get; set; }
        public string RequiredFileName { get; set; }
        public string FileName { get; set; }
    }
}
