using System.Collections.Generic;
namespace Models.Common
{
    /// <summary>
    /// A pay slip privilege as the common repositories read and save it.
    /// </summary>
    public class PaySlipPrivilegeModel
    {
        public int? PaySlipPrivilegeId { get; set; }

        public List<PaySlipPrivilegeLevelsModel> PaySlipPrivilegeLevels { get; set; }
    }
}
