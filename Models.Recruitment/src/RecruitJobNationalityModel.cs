/*
 * Links a recruit job, its master through RecruitJobCode, to one nationality with its name for
 * display. The nationality code is a byte, so it ranges from 0 to 255.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobNationalities", Schema = "dbo")]
    [PrimaryKey("RecruitJobNationalityCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobNationalityModel : IAuditModel
    {
        public int RecruitJobNationalityCode { get; set; }

        public int RecruitJobCode { get; set; }

        public byte NationalityCode { get; set; }

        public string NationalityName { get; set; }
    }
}
