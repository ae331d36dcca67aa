namespace Models.Common
{
    /// <summary>
    /// A user from outside the organisation, such as a job applicant.
    /// </summary>
    public class ForeignerUserModel
    {
        public int ForeignerUserCode { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int? BranchId { get; set; }
    }
}
