namespace DAL.Common
{
    using System;

    public partial class ReportsFormula
    {
        public int ReportsFormulaCode { get; set; }
        public int ReportCode { get; set; }
    }
}
