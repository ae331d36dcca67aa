namespace DAL.Common
{
    using System;

    public partial class ReportVariableFormula
    {
        public int ReportVariableFormulaCode { get; set; }
    }
}
