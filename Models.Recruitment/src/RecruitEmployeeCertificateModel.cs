/*
 * Maps one row of dbo.Rec_RecruitEmployeeCertificate, a certificate for the recruit employee with
 * RecruitEmployeeCode: a required name and start date, an optional end date, a TillNow flag, and a
 * file given both as a path and as bytes. Labels and messages come from RecruitEmployeeRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitEmployeeCertificate", Schema = "dbo")]
    [PrimaryKey("RecruitEmployeeCertificateCode")]
    public class RecruitEmployeeCertificateModel : IAuditModel
    {
        public int? RecruitEmployeeCertificateCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "CertificateNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CertificateNameRequired")]
        public string CertificateName { get; set; }
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "TillNowLabel")]
        public bool TillNow { get; set; }
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "CertificateFilePathLabel")]
        public string CertificateFilePath { get; set; }
        /// <summary>
        /// DateTime? lets a missing date be null, which Required then rejects; a plain DateTime
        /// would always hold a value.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "FromDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime? FromDate { get; set; }
        /// <summary>
        /// GreaterDate is pointed at FromDate by string, so renaming FromDate needs this updated;
        /// ToDate itself is not required.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "ToDateLabel")]
        [GreaterDate(EarlierDateField = "FromDate", ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ToDateGreaterThanFromDate")]
        public DateTime? ToDate { get; set; }
        public byte[] File { get; set; }
    }
}
