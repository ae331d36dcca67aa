namespace Models.Common
{
    /// <summary>
    /// An users terms and condition as the common repositories read and save it.
    /// </summary>
    public class UsersTermsAndConditionModel
    {
        public string Name { get; set; }

        public bool SendDate { get; set; }

        public string Subject { get; set; }

        public int TermsAndConditionId { get; set; }

        public string UserName { get; set; }
    }
}
