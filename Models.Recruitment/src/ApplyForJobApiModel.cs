/*
 * Carries one job application across an API boundary. It holds the stored application fields,
 * including submission and evaluation dates with Hijri string counterparts, grade, stage, offer
 * and hire flags. It also holds display values such as candidate name, email and position, plus a
 * NotificationUrl string. It implements IAuditModel and has no logic.
 */
using System;
using System.Web;

namespace Models.Recruitment
{
    public class ApplyForJobApiModel : Models.Base.IAuditModel
    {
        public string NotificationUrl { get; set; }
        public int? ApplyForJobCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public bool IsSubmitted { get; set; }
        public DateTime? SubmissionDate { get; set; }
        /// <summary>
        /// The Hijri date is a separate string beside SubmissionDate, and nothing in this class
        /// keeps the two in step.
        /// </summary>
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
        public string PersonalInterviewStageName { get; set; }
        public bool HaveQuestions { get; set; }
        public string CandidateName { get; set; }
        public string Email { get; set; }
        public string PositionCode { get; set; }
        public string PositionName { get; set; }
        public string WorkSiteName { get; set; }
        public int? NewEmployeesRequestCode { get; set; }

    }
}
