namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_DecisionFile
    {
        public int DecisionFileCode { get; set; }
        public int DecisionCode { get; set; }
        public string FilePath { get; set; }

        public virtual AC_Decision AC_Decision { get; set; }
    }
}
