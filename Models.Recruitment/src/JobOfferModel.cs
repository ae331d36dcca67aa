/*
 * Maps one row of dbo.Rec_JobOffer: an offer for one recruit job and ForeignerUserCode, with email
 * subject and content, a status byte, a comment, section codes, a department approval byte and a
 * list of JobOfferDetailModel rows linked back by JobOfferCode. Labels come from
 * RecruitJobCandidatesRes and RecruitEmployeeRes, and no property has a validation attribute.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobOffer", Schema = "dbo")]
    [PrimaryKey("JobOfferCode")]
    public class JobOfferModel : IAuditModel
    {
        public int? JobOfferCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobLabel")]
        public string RecruitJobName { get; set; }
        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "CandidateNmaeLabel")]
        public string CandidateName { get; set; }
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "EmailLabel")]
        public string CandidateEmail { get; set; }
        public string EmailSubject { get; set; }
        public string EmailContent { get; set; }
        /// <summary>
        /// These audit fields are declared here rather than inherited, and all are nullable; each
        /// date also has a Hijri string kept beside it.
        /// </summary>
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public List<JobOfferDetailModel> JobOfferDetails { get; set; }
        public byte OfferStatus { get; set; }
        public string Comment { get; set; }
        public bool SendEmail { get; set; }
        public string SectionName { get; set; }
        public string SectionCode { get; set; }
        public string OldOfferSectionCode { get; set; }
        public int MasterRequestCode { get; set; }
        public byte DepartmentApproval { get; set; }
        /// <summary>
        /// Starts the detail list empty, so details can be appended straight away.
        /// </summary>
        public JobOfferModel()
        {
            JobOfferDetails = new List<JobOfferDetailModel>();
        }

        public int SerialNumber { get; set; }
    }
}
