/*
 * Screen data for one job applying stage: candidate, country, city, position and stage names, a
 * send-invitation flag, and the list of InterviewScheduleModel slots.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public class InterviewScheduleViewDataModel
    {
        public int JobApplyingStageCode { get; set; }
        public string CandidateNmae { get; set; }
        public string CountryName { get; set; }
        public string CityName { get; set; }
        public string JobPositionName { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public bool SendInvitation { get; set; }
        public List<InterviewScheduleModel> InterviewScheduleList { get; set; }
    }
}
