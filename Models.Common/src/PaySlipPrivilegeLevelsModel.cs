namespace Models.Common
{
    /// <summary>
    /// A pay slip privilege levels as the common repositories read and save it.
    /// </summary>
    public class PaySlipPrivilegeLevelsModel
    {
        public int? PaySlipPrivilegeId { get; set; }
    }
}
