/*
 * CV bank search filter extending QuickSearchModel with optional criteria. Nullable codes let each
 * filter stay unset, while position and education status are given as string codes.
 */
using Models.Base;

namespace Models.Recruitment
{
    public class CVBankSearchModel : QuickSearchModel
    {
        public int? SrchNationalityCode { get; set; }
        public int? SrchCountryCode { get; set; }
        public int? SrchCityCode { get; set; }
        public int? SrchVisaStatusCode { get; set; }
        public int? SrchMaritalCode { get; set; }
        public int? SrchMilitaryCode { get; set; }
        public string SrchPositionCode { get; set; }
        public string SrchEducationStatusCode { get; set; }
    }
}
