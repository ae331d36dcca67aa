/*
 * Hiring outcome for one job application, tied to its application as master through
 * ApplyForJobCode. It holds whether the candidate was hired or rejected with a reason code, the
 * hiring date as a value and as Hijri text, notes, and the list of files required at hiring. The
 * remaining fields carry names and a sent-email flag for display and notification.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_HirinigDetails", Schema = "dbo")]
    [PrimaryKey("HirinigDetailCode")]
    [MasterTable("Rec_ApplyForJob", "dbo")]
    [MasterTableForeignKey("ApplyForJobCode")]
    public class HirinigDetailsModel : IAuditModel
    {
        public Nullable<int> HirinigDetailCode { get; set; }

        public int ApplyForJobCode { get; set; }


        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "HireResultLabel")]
        public bool HireResult { get; set; }

        /// <summary>
        /// Null when no rejection reason applies; the text to show for it is held separately in
        /// RejectHiringName.
        /// </summary>
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "RejectHiringLabel")]
        public Nullable<int> RejectHiringCode { get; set; }

        
        /// <summary>
        /// Shown and edited as a two-digit day, a two-digit month and a four-digit year separated
        /// by slashes.
        /// </summary>
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "HirinigDateLabel")]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        public DateTime HirinigDate { get; set; }
        public string HirinigDateHijri { get; set; }


        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "NoteLabel")]
        public string Note { get; set; }

        public int CreatedBy { get; set; }

        public int ForeignerUserCode { get; set; }


        public string RejectHiringName { get; set; }
        public bool SentEmailIsHired { get; set; }
        public Nullable<int> BranchId { get; set; }
        public string RecruitJobName { get; set; }
        public string CandidateName { get; set; }

        public List<HirinigRequiredFilesModel> HirinigRequiredFiles { get; set; }

    }
}
