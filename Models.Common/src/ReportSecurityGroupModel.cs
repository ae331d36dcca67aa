namespace Models.Common
{
    /// <summary>
    /// A report a security group may open.
    /// </summary>
    public class ReportSecurityGroupModel
    {
        public int ReportCode { get; set; }

        public int? SecurityGroupCode { get; set; }
    }
}
