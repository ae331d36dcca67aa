/*
 * Flat record of one job application joined with display data: application state such as
 * submission, grade, evaluation status, stage, offers and hiring, plus position, work site,
 * candidate name, email, invitation date and interview times. The only logic is in the two
 * formatted time properties, which turn the nullable interview times into text.
 */
using System;

namespace Models.Recruitment
{
    public class AppliedJobsModel
    {
        public int? ApplyForJobCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public bool IsSubmitted { get; set; }
        public int TotalGrade { get; set; }
        public byte? EvaluationStatus { get; set; }
        public int? PersonalInterviewStageCode { get; set; }
        public byte? PassedStages { get; set; }
        public bool? HaveOffers { get; set; }
        public bool? IsHired { get; set; }
        public string PositionName { get; set; }
        public string WorkSiteName { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public bool HaveQuestions { get; set; }
        public string CandidateName { get; set; }
        public string Email { get; set; }
        public string PositionCode { get; set; }
        public int? NewEmployeesRequestCode { get; set; }
        public bool NeedInvatition { get; set; }
        public string InvitationDate { get; set; }
        public TimeSpan? FromTime { get; set; }
        public TimeSpan? ToTime { get; set; }
        /// <summary>
        /// Renders ToTime as hours and minutes with an escaped colon, so 14:05:00 becomes "14:05".
        /// A null ToTime formats as an empty string, and any whole days in the span are dropped.
        /// </summary>
        public string ToTimeFormatted => string.Format("{0:hh\\:mm}", ToTime);
        /// <summary>
        /// Applies the same hours-and-minutes format to FromTime.
        /// </summary>
        public string FromTimeFormatted => string.Format("{0:hh\\:mm}", FromTime);
        public byte AttendInterview { get; set; }
        public bool InvitationIsSent { get; set; }
        public bool IsAcceptedOffer { get; set; }
        public bool IsJobHasDocuments{ get; set; }
    }
}
