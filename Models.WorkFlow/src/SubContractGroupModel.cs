/*
 * Holds a subcontract group with English and Arabic names, a closed flag, and audit values for
 * creation and modification. Every member is nullable, so any of them may be absent.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace Models.WorkFlow
{

    #region SubContractGroupModel
    public class SubContractGroupModel
    {
        public int? SubContractGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool? Closed { get; set; }
        public DateTime? MDT { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public int? ModificationDate { get; set; }
    }
    #endregion
}
