/*
 * Holds view and search shapes for candidates of recruitment jobs, with no table mapping and no
 * validation, only Display labels from resource classes. RecruitJobCandidateDetialsModel carries
 * one candidate's details, CandidateApplyingStagesModel one candidate at an interview stage, and
 * RecruitJobCandidatesModel one row with evaluation, offer and AI results.
 * CandidateApplyingStagesSearch adds filter fields on top of QuickSearchModel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.Common;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{


    /// <summary>
    /// Here BirthDate and MilitaryCode are non-nullable, unlike in RecruitEmployeeModel, so they
    /// read DateTime.MinValue and 0 when no value is set.
    /// </summary>
    public class RecruitJobCandidateDetialsModel 
    {
        public int ForeignerUserCode { get; set; }
        public int RecruitJobCode { get; set; }
        /// <summary>
        /// TotalQuestionGrade is a plain int with no range rule.
        /// </summary>
        public int TotalQuestionGrade { get; set; }
        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CandidateNmaeLabel")]
        public string CandidateNmae { get; set; }
        public string UserName { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CandidateAddressLabel")]
        public string CandidateAddress { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CandidatePhoneLabel")]
        public string CandidatePhone { get; set; }

        /// <summary>
        /// GenderCode is an int here, while the employee models store it as a nullable byte.
        /// </summary>
        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "GenderCodeLabel")]
        public int GenderCode { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CountryNameLabel")]
        public string CountryName { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CityNameLabel")]
        public string CityName { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "RecruitmentJobLabel")]
        public string JobPositionName { get; set; }

        public string Email { get; set; }

        public string PersonalPhoto { get; set; }
        public string IdentityNumber { get; set; }
        public DateTime BirthDate { get; set; }
        public byte NationalityCode { get; set; }
        public int CountryCode { get; set; }
        public byte MaritalCode { get; set; }
        public byte MilitaryCode { get; set; }
        public int? VisaStatusCode { get; set; }
    }

    /// <summary>
    /// Each row links a candidate (ForeignerUserCode), a job (RecruitJobCode), an application
    /// (ApplyForJobCode) and a stage record (JobApplyingStageCode).
    /// </summary>
    public class CandidateApplyingStagesModel
    {
        public int JobApplyingStageCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ApplyForJobCode { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "CandidateNmaeLabel")]
        public string CandidateNmae { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "CandidateAddressLabel")]
        public string CandidateAddress { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "CandidatePhoneLabel")]
        public string CandidatePhone { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "GenderCodeLabel")]
        public int GenderCode { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "CountryNameLabel")]
        public string CountryName { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "CityNameLabel")]
        public string CityName { get; set; }

        [Display(ResourceType = (typeof(CandidateApplyingStagesRes)), Name = "RecruitmentJobLabel")]
        public string JobPositionName { get; set; }
        /// <summary>
        /// Both flags default to false on a new instance.
        /// </summary>
        public bool SendInvitation { get; set; }
        public bool SendToManger { get; set; }
        /// <summary>
        /// TestResult is nullable, so a missing result stays distinct from a score of 0.
        /// </summary>
        public Byte? TestResult { get; set; }
        public string CandidateOpinion { get; set; }
        /// <summary>
        /// The stage code travels with its display name, so a view needs no lookup.
        /// </summary>
        public int PersonalInterviewStageCode { get; set; }
        public string PersonalInterviewStageName { get; set; }

    }

    /// <summary>
    /// One candidate row for a job, combining the application keys with grading, evaluation, offer
    /// and AI match fields.
    /// </summary>
    public class RecruitJobCandidatesModel
    {
        public int ForeignerUserCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ApplyForJobCode { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CandidateNmaeLabel")]
        public string CandidateNmae { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CandidateAddressLabel")]
        public string CandidateAddress { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CandidatePhoneLabel")]
        public string CandidatePhone { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "GenderCodeLabel")]
        public int GenderCode { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CountryNameLabel")]
        public string CountryName { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "CityNameLabel")]
        public string CityName { get; set; }

        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "RecruitmentJobLabel")]
        public string JobPositionName { get; set; }

        /// <summary>
        /// EvaluationStatus is nullable, so an unevaluated candidate holds null rather than 0.
        /// </summary>
        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "EvaluationStatusLabel")]
        public byte? EvaluationStatus { get; set; }
        /// <summary>
        /// Both grades are plain ints; this model computes nothing from them.
        /// </summary>
        public int CandidateTotalGrade { get; set; }
        public int TotalQuestionGrade { get; set; }
        public bool IsSelected { get; set; }
        public bool SendEmailEvalStatus { get; set; }
        public byte? KillerQuestion { get; set; }
        /// <summary>
        /// These nullable bools have three states, so null stays distinct from false.
        /// </summary>
        public bool? IsHired { get; set; }
        public bool? HaveOffers { get; set; }
        public bool IsInternal { get; set; }
        public bool? JobHaveQuestion { get; set; }

        /// <summary>
        /// SubmissionDate renders as yyyy-MM-dd, for example 2024-01-09, in both display and edit
        /// mode.
        /// </summary>
        [Display(ResourceType = (typeof(RecruitJobCandidatesRes)), Name = "SubmissionDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SubmissionDate { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public string UserCodeResponsibleEvaluation { get; set; }
        /// <summary>
        /// Serial is a plain int that is 0 unless set.
        /// </summary>
        public int Serial { get; set; }
        public double? MatchjobPercentage { get; set; } 
        public byte? AiApprovalStatus { get; set; }
        /// <summary>
        /// These strings start empty, as in RecruitEmployeeModel, so reads on a new row yield "".
        /// </summary>
        public string SmurmyCV { get; set; } = string.Empty;
        public string AiApprovalStatusName { get; set; } = string.Empty;
        /// <summary>
        /// JobOfferCode is non-nullable, so a row without an offer holds 0.
        /// </summary>
        public int JobOfferCode { get; set; }
    }

    /// <summary>
    /// Adds recruitment filters to QuickSearchModel; the nullable filters let an unset value stay
    /// distinct from 0.
    /// </summary>
    public class CandidateApplyingStagesSearch : QuickSearchModel
    {
        public int? SrchRecruitJobCode { get; set; }
        public int? SrchPersonalInterviewStagesCode { get; set; }
        public int? SrchResultStatus { get; set; }
        public int? SrchUserCode { get; set; }
        /// <summary>
        /// StrUserCode is a string that sits beside the numeric SrchUserCode.
        /// </summary>
        public string StrUserCode { get; set; }
        public int? SrchForeignerUserCode { get; set; }
        /// <summary>
        /// SrchInvetationSent is a non-nullable bool, so unlike the other filters it always holds
        /// true or false.
        /// </summary>
        public bool SrchInvetationSent { get; set; }
    }
}
