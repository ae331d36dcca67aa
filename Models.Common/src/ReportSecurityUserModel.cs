namespace Models.Common
{
    /// <summary>
    /// A report a security user may open.
    /// </summary>
    public class ReportSecurityUserModel
    {
        public int ReportCode { get; set; }

        public int? SecurityUserCode { get; set; }
    }
}
