/*
 * Carries one salary item line: code, Arabic and English names, value and local value, effect and
 * hide flags, and a currency name.
 */
namespace Models.Personal
{
    public class SalaryItemDetailModel
    {
        public int BandCode { get; set; }
        public string BandNameAr { get; set; }
        public string BandNameEn { get; set; }
        public double BandValue { get; set; }
        public double BandLocalValue { get; set; }
        public bool IsEffect { get; set; }
        public bool IsHide { get; set; }
        public int SystemEffect { get; set; }
        public string CurrencyName { get; set; }

    }
}
