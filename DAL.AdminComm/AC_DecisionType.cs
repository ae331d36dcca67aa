namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_DecisionType
    {
        public AC_DecisionType()
        {
            this.AC_Decision = new HashSet<AC_Decision>();
        }

        public int DecisionTypeCode { get; set; }
        public string DecisionTypeSerial { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual ICollection<AC_Decision> AC_Decision { get; set; }
    }
}
