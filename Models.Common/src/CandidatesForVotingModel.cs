/*
 * Carries one voting candidate's stored fields together with the month, year, department, section,
 * employee and reason that a form must supply, plus display names for listing. The validation
 * attributes take their labels and messages from VotingCandidateRes keys. Unlike the mapped models
 * in this namespace, it has no table or key attributes. A second class holds optional filters for
 * searching candidates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Common
{
    public class CandidatesForVotingModel
    {
        /// <summary>
        /// These eight properties repeat those of VotingCandidateModel, so a stored candidate
        /// record can travel together with form input and display names.
        /// </summary>
        public int VotingCandidateID { get; set; }
        public int EmployeeCandidacyID { get; set; }
        public string Notes { get; set; }
        public bool IsVoted { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        /// <summary>
        /// Nullable, so a candidate may have no vote setting linked; the type matches
        /// VoteSettingModel.VoteSettingID.
        /// </summary>
        public int? VoteSettingID { get; set; }
        /// <summary>
        /// Plain counts with no validation; EmployeeCount shares its name with the required
        /// VoteSettingModel.EmployeeCount.
        /// </summary>
        public int EmployeeCount { get; set; }
        public int VotingCount { get; set; }

        /// <summary>
        /// Month is a byte, so it can only hold values from 0 to 255.
        /// </summary>
        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "MonthLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "MonthRequired")]
        public byte Month { get; set; }

        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "YearLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "YearRequired")]
        public int Year { get; set; }

        /// <summary>
        /// Department and section are identified by string codes, while the employee below uses an
        /// integer code.
        /// </summary>
        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "DepartmentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "DepartmentRequired")]
        public string DepartmentCode { get; set; }

        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "SectionLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "SectionRequired")]
        public string SectionCode { get; set; }

        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "EmployeeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "EmployeeRequired")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "ReasonCandidacyLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "ReasonCandidacyRequired")]
        public string ReasonCandidacy { get; set; }

        /// <summary>
        /// Display names with no validation, one for each of the three codes above.
        /// </summary>
        public string DepartmentName { get; set; }
        public string EmployeeName { get; set; }
        public string SectionName { get; set; }
    }

    /// <summary>
    /// Every filter is nullable or a string, so any may be left unset. The prefix is cased
    /// differently across fields, and C# property names are case-sensitive, so use each name
    /// exactly as written.
    /// </summary>
    public class IdealEmployeeSearch
    {
        public int? SrchCandidacySetupCode { get; set; }
        public int? srchYear { get; set; }
        public string srchSectionCode { get; set; }
        public int? SrchUserId { get; set; }
    }
}
