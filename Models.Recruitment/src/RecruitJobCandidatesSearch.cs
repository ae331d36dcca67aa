/*
 * Holds the filters for a search over job candidates and extends QuickSearchModel. Every filter
 * here is nullable, so each one can be left unset, and none of them has validation attributes.
 */
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RecruitJobCandidatesSearch : QuickSearchModel
    {
        public int? SrchRecruitJobCode { get; set; }
        public int? SrchHiredStatusCode { get; set; }
        public byte? SrchKillerQuestion { get; set; }
        /// <summary>
        /// The grade bounds are separate nullable values, so either end can be given alone.
        /// </summary>
        public int? SrchAnswerGradeFrom { get; set; }
        public int? SrchAnswerGradeTo { get; set; }
        public DateTime? SrchFromDate { get; set; }
        public DateTime? SrchToDate { get; set; }
        public int? SrchUserCode { get; set; }
        public string StrUserCode { get; set; }
        public int? SrchForeignerUserCode { get; set; }
        public bool? SrchHaveOffers { get; set; }
        public byte? SrchEvaluationStatus { get; set; }

        public byte? SrchAiApprovalStatus { get; set; }
        public List<int> ForeignerUsersCodeHaveApprovalReq { get; set; }
        /// <summary>
        /// Set to false explicitly, which is the same as the bool default, so a new search starts
        /// with this flag off.
        /// </summary>
        public bool IsByHireCandidateRequest { get; set; } = false;
        
    }
}
