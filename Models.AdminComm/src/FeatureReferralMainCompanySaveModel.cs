/*
 * Carries the inputs of a referral to a main company: the transaction, release and export
 * authorities, a comment, the main location and a mode.
 */
namespace Models.AdminComm
{
    public class FeatureReferralMainCompanySaveModel
    {
        public int TransactionCode { get; set; }
        public int ReleaseAuthorityCode { get; set; }
        public int ExportAuthorityCode { get; set; }
        public string Comment { get; set; }
        public byte MainLocationCode { get; set; }
        public int ACMode { get; set; }
    }
}
