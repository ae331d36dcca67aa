/*
 * Maps an offer parameter chosen for a recruit job to Rec_RecruitJobOfferParameter, linked to
 * Rec_RecruitJob through RecruitJobCode. It keeps the parameter code, the step number, the type
 * and both names. It also has virtual references to the parent job and to the
 * JobOfferParameterModel record.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobOfferParameter", Schema = "dbo")]
    [PrimaryKey("RecruitJobOfferParameterCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobOfferParameterModel : IAuditModel
    {
        public int RecruitJobOfferParameterCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int JobOfferParameterCode { get; set; }
        public int StepNumber { get; set; }
        public byte ParameterType { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual RecruitJobModel Rec_RecruitJob { get; set; }
        public virtual JobOfferParameterModel Rec_JobOfferParameter { get; set; }
    }
}
