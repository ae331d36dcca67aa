/*
 * Maps one training entry of a candidate to dbo.Rec_RecruitEmployeeTraining, keyed by
 * RecruitEmployeeTrainingCode and linked to the candidate by RecruitEmployeeCode. Required fields
 * and a from/to date pair are checked through DataAnnotations, with labels and messages taken from
 * RecruitEmployeeRes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    #region RecruitEmployeeTrainingModel
    [Table("Rec_RecruitEmployeeTraining", Schema = "dbo")]
    [PrimaryKey(new string[] { "RecruitEmployeeTrainingCode"})]
    public class RecruitEmployeeTrainingModel : IAuditModel
    {
        // The key is nullable, so an unsaved entry can carry null here.
        public int? RecruitEmployeeTrainingCode { get; set; }
        public int RecruitEmployeeCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "TrainingCompanyNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "TrainingCompanyNameRequired")]
        public string TrainingCompanyName { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "TrainingAddressLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "TrainingAddressRequired")]
        public string TrainingAddress { get; set; }

        // TrainingHours is optional, and null stays distinct from 0 hours.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "TrainingHoursLabel")]
        public int? TrainingHours { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CertificateFilePathLabel")]
        public string CertificateFilePath { get; set; }

        // FromDate is nullable, so Required rejects a missing date instead of letting it default
        // to DateTime.MinValue.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "FromDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime? FromDate { get; set; }

        // GreaterDate points at FromDate with EnableEquality set, and it reports
        // ToDateGreaterThanFromDate when its check fails.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "ToDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "FromDateRequired")]
        [GreaterDate(EarlierDateField ="FromDate", EnableEquality = true, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ToDateGreaterThanFromDate")]
        public DateTime? ToDate { get; set; }

        // Raw certificate bytes, held apart from the CertificateFilePath string.
        public byte[] File { get; set; }
    }
    #endregion
}
