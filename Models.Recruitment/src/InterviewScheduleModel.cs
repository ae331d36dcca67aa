/*
 * One interview slot under a job applying stage: a date, a start time, an end time and a selection
 * flag, with labels read from CandidateApplyingStagesRes. The two string properties expose the
 * times as text.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public  class InterviewScheduleModel
    {
        #region Start Block Definition
        public int? Key { get; set; }
        public int? InterviewScheduleCode { get; set; }

        public int JobApplyingStageCode { get; set; }
        [Display(ResourceType = typeof(Resources.CandidateApplyingStagesRes), Name = "InvitationDateLabel")]
        public DateTime Date { get; set; }
        [Display(ResourceType = typeof(Resources.CandidateApplyingStagesRes), Name = "FromTimeLabel")]
        public TimeSpan FromTime { get; set; }
        [Display(ResourceType = typeof(Resources.CandidateApplyingStagesRes), Name = "ToTimeLabel")]
        public TimeSpan ToTime { get; set; }
        public bool IsSelected { get; set; }
        #endregion End Block Definition

        #region Start Properities
        /// <summary>
        /// TimeSpan.ToString() uses the constant format, so 9.5 hours gives "09:30:00", and a span
        /// of a day or more gets a leading day count such as "1.02:00:00".
        /// </summary>
        public string FromTimeStr { get { return FromTime.ToString(); } }
        public string ToTimeStr { get { return ToTime.ToString(); } }
        #endregion End Properities

    }
}
