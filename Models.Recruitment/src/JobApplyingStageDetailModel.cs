/*
 * Holds one interview invitation for a candidate's applying stage. It keeps the date and Hijri
 * date, a start and end time, the channels and texts used to send the invitation, attendance, the
 * absence reason and the result, with lists of evaluations, files and interview schedules.
 * Attribute rules check required fields and lengths one field at a time, and Validate then adds
 * checks that span several fields. The formatted time properties only read FromTime, ToTime and
 * AttendTime, so they always match those values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    [Table("Rec_JobApplyingStageDetail", Schema = "dbo")]
    [PrimaryKey("JobApplyingStageDetailCode")]
    [MasterTable("Rec_JobApplyingStages", "dbo")]
    [MasterTableForeignKey("JobApplyingStageCode")]
    public class JobApplyingStageDetailModel : IValidatableObject, IAuditModel
    {
        public string NotificationUrl{ get; set; }
        public Nullable<int> JobApplyingStageDetailCode { get; set; }
        public int JobApplyingStageCode { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "InvitationDateLabel")]
        [Required(ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "InvitationDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<DateTime> InvitationDate { get; set; }

        [Required(ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "InvitationDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string InvitationDateHijri { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "FromTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "FromTimeRequired")]
        public Nullable<TimeSpan> FromTime { get; set; }
        /// <summary>
        /// Renders the start time as two-digit hours and minutes; for example, 9 h 5 min gives
        /// "09:05". The escaped colon is taken literally by the TimeSpan format, days are not
        /// shown, and a null FromTime yields an empty string.
        /// </summary>
        public string FromTimeFormatted => $"{FromTime:hh\\:mm}";
        public bool SentEmailInterviewResult { get; set; }
        
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "ToTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "ToTimeRequired")]
        public Nullable<TimeSpan> ToTime { get; set; }
        /// <summary>
        /// Uses the same rendering as FromTimeFormatted, applied to ToTime.
        /// </summary>
        public string ToTimeFormatted => $"{ToTime:hh\\:mm}";

        public Nullable<bool> SentBySMS { get; set; }
        public Nullable<bool> SentByEmail { get; set; }
        public Nullable<bool> SentByOther { get; set; }
        public string EmailSubject { get; set; }
        public string EmailContent { get; set; }
        public string SMSContent { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "NotesLabel")]
        [MaxLength(500, ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "NotesExceededMaxLength")]
        public string Notes { get; set; }
        public int CreatedBy { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        public int ForeignerUserCode { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "AttendInterviewLabel")]
        public Nullable<byte> AttendInterview { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "AttendTimeLabel")]
        public Nullable<TimeSpan> AttendTime { get; set; }
        /// <summary>
        /// Uses the same hours-and-minutes rendering for the attendance time; the result is empty
        /// when AttendTime is null.
        /// </summary>
        public string AttendTimeFormatted => $"{AttendTime:hh\\:mm}";
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "AbsenceReasonLabel")]
        [MaxLength(250, ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "AbsenceReasonExceededMaxLength")]
        public string AbsenceReason { get; set; }

        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "HasAnotherInterviewLabel")]
        public Nullable<byte> HasAnotherInterview { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "ResultStatusLabel")]
        public Nullable<byte> ResultStatus { get; set; }
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "NotesLabel")]
        [MaxLength(500, ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "NotesExceededMaxLength")]
        public string ResultNotes { get; set; }

        /// <summary>
        /// The copy address is optional because it has no Required rule, so a null value passes;
        /// when given, it must be at most 250 characters and a valid email form.
        /// </summary>
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "EmailCCLabel")]
        [MaxLength(250, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EmailExceededMaxLength")]
        [EmailAddress(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string EmailCC { get; set; }
        public string CandidateName { get; set; }
        public string JobPositionName { get; set; }
        public string PersonalInterviewStageName { get; set; }

        public int PersonalInterviewStageCode { get; set; }
        public List<JobApplyingStageEvaluationModel> JobApplyingStageEvaluations { get; set; }


        public virtual List<JobApplyingStageFilesModel> Rec_JobApplyingStageFiles { get; set; }
        public virtual List<JobApplyingStageFilesModel> JobApplyingStageFilesList { get; set; }
        public string StageName { get; set; }
        public string ForeignerUserName { get; set; }
        public string ForeignerEmail { get; set; }

        public Nullable<int> InterviewScheduleCode { get; set; }


        public List<InterviewScheduleModel> InterviewScheduleList { get; set; }

        /// <summary>
        /// Starts the evaluation list empty so it is not null on a new instance; the file and
        /// schedule lists are left null.
        /// </summary>
        public JobApplyingStageDetailModel()
        {
            JobApplyingStageEvaluations = new List<JobApplyingStageEvaluationModel>();
        }

        /// <summary>
        /// Checks cross-field rules that single attributes cannot express. Each failure is yielded
        /// with the name of the field it belongs to, and every rule is checked, so several errors
        /// can come back together.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // The lifted comparison is false when either time is null, so this rule fires only
            // when both are set. For example, FromTime 10:00 with ToTime 09:30 or 10:00 fails,
            // while ToTime 10:30 passes.
            if (ToTime <= FromTime)
                yield return new ValidationResult(CandidateApplyingStagesRes.MsgFromTimeGreaterThanToTime, new string[] { "ToTime" });

            // An attendance time is required only when attendance is marked true; a null
            // AttendInterview matches neither this rule nor the next.
            if (AttendInterview == (byte)BoolType.True)
                if (AttendTime == null)
                    yield return new ValidationResult(CandidateApplyingStagesRes.AttendTimeRequired, new string[] { "AttendTime" });

            // When attendance is marked false, a null or empty absence reason is rejected.
            if (AttendInterview == (byte)BoolType.False && string.IsNullOrEmpty(AbsenceReason))
                yield return new ValidationResult(CandidateApplyingStagesRes.AbsenceReasonRequired, new string[] { "AbsenceReason" });


            // When HasAnotherInterview is false, ResultStatus must differ from
            // ResultStatusType.Select; a null ResultStatus does not equal it and passes.
            if (HasAnotherInterview == (byte)BoolType.False)
                if (ResultStatus == (byte)ResultStatusType.Select)
                    yield return new ValidationResult(CandidateApplyingStagesRes.ResultStatusRequired, new string[] { "ResultStatus" });


        }

    }
}
