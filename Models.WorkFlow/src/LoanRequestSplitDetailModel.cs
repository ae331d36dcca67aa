namespace Models.WorkFlow
{
    /// <summary>
    ///تفاصيل القروض الموردة من المنظومة
    /// </summary>
    public class LoanRequestSplitDetailModel
    {
        /// <summary>
        /// الرقم التسلسلي للقسط
        /// </summary>
        public int LoanRequestSplitDetailCode { get; set; }
        /// <summary>
        /// رقم القرض
        /// </summary>
        public long LoanRequestId { get; set; }
        /// <summary>
        /// النسبة المئوية من القرض
        /// </summary>
        public double LoanPercentage { get; set; }
        /// <summary>
        /// رقم التسلسل لاحتساب القسط في السنه
        /// </summary>
        public int CalculateNumber { get; set; }
        /// <summary>
        /// القرض قسط ام كاش
        /// </summary>
        public bool IsInstallment { get; set; }
        /// <summary>
        /// الحد الاقصى للاقساط المسموحة
        /// </summary>
        public int MaxInstallmentsCount { get; set; }
        /// <summary>
        /// عدد الاقساط
        /// </summary>
        public int InstallmentsCount { get; set; }
        /// <summary>
        ///  الشهر 
        /// </summary>
        public int Period { get; set; }
        /// <summary>
        /// السنه
        /// </summary>
        public int PYear { get; set; }
        /// <summary>
        /// قيمة الخصم
        /// </summary>
        public double DiscountValue { get; set; }
    }

}
