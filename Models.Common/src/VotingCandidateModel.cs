/*
 * Represents one dbo.VotingCandidate row keyed by VotingCandidateID. It holds the candidacy id,
 * notes, a voted flag, the creator, a Gregorian creation date with a Hijri string form, and an
 * optional vote setting link.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [Table("VotingCandidate", Schema = "dbo")]
    [PrimaryKey("VotingCandidateID")]
    public class VotingCandidateModel : IAuditModel
    {
        public int VotingCandidateID { get; set; }
        public int EmployeeCandidacyID { get; set; }
        public string Notes { get; set; }
        public bool IsVoted { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? VoteSettingID { get; set; }
    }
}
