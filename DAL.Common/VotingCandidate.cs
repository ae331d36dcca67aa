namespace DAL.Common
{
    using System;

    public partial class VotingCandidate
    {
        public int EmployeeCandidacyID { get; set; }
    }
}
