/*
 * Bundles one new hire request with lists of basis, condition category, currency, currency rate
 * and security user models, so they travel as one object.
 */
using Models.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class NewHireRequestCustomDetailsModel
    {
        public  ApiNewHireRequestModel NewHireRequest { get; set; }
        public List<BasisModel> Basis { get; set; }
        public List<ConditionCategoryModel> ConditionCategory { get; set; }
        public List<CurrencyModel> Currency { get; set; }
        public List<CurrencyRateModel> CurrenciesRate { get; set; }
        public List<SecurityUserModel> SecurityUser { get; set; }
    }
}
