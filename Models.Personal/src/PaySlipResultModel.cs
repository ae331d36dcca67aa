namespace Models.Personal
{
    /// <summary>
    /// A line of a month's pay results (table ResultsYYYYMM joined to its band).
    /// </summary>
    public class PaySlipResultModel
    {
        public int EmployeeCode { get; set; }
        public double? LineValue { get; set; }
        public int BandCode { get; set; }
        public double? LE_Share { get; set; }
        public int CurrencyCode { get; set; }
        public bool Hide { get; set; }
        public int? CollectIn { get; set; }
        public int? CollectInEx { get; set; }
    }
}
