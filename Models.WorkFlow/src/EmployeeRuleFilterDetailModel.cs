/*
 * Holds one detail row of an employee rule filter. It links the parent filter id to a reference
 * id, qualified by a byte type code.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class EmployeeRuleFilterDetailModel
    {
        #region Public Properties

        public int EmployeeRuleFilterDetailId { get; set; }
        public int EmployeeRuleFilterId { get; set; }
        public byte TypeCode { get; set; }
        public int ReferenceId { get; set; }      
        #endregion
    }
}
