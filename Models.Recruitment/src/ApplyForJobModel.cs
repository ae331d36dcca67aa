/*
 * Persisted job application record; its attributes tie it to table Rec_ApplyForJob in schema dbo
 * and name ApplyForJobCode as its key. It holds the application's job and user codes, submission
 * and evaluation dates with Hijri text copies, grading and stage progress, and a child list of
 * HirinigDetailsModel entries.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
namespace Models.Recruitment
{
        [Table("Rec_ApplyForJob", Schema = "dbo")]
        [PrimaryKey("ApplyForJobCode")]
        public class ApplyForJobModel: Models.Base.IAuditModel
        {

        #region Start Block Model definition

        /// <summary>
        /// Nullable, so an instance can be built before any code has been assigned.
        /// </summary>
        public int? ApplyForJobCode { get; set; }

        public int RecruitJobCode { get; set; }

        public int ForeignerUserCode { get; set; }

        public bool IsSubmitted { get; set; }

        public DateTime? SubmissionDate { get; set; }

        public string SubmissionDateHijri { get; set; }

        public int TotalGrade { get; set; }

        public byte? EvaluationStatus { get; set; }

        public DateTime? EvaluationDate { get; set; }

        public string EvaluationDateHijri { get; set; }

        public int? PersonalInterviewStageCode { get; set; }

        public byte? PassedStages { get; set; }

        public bool? HaveOffers { get; set; }

        public bool? IsHired { get; set; }

        public bool IsInternal { get; set; }

        public bool SendEmailEvalStatus { get; set; }

        public byte? GeneralTypeCode { get; set; }

        public bool? HaveQuestion { get; set; }
        
        public byte? killerQuestion { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add entries without a null check.
        /// </summary>
        public List<HirinigDetailsModel> HirinigDetails { get; set; } = new List<HirinigDetailsModel>();


        #endregion End Block Model definition

    }
}
