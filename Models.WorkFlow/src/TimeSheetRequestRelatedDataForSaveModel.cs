/*
 * Lookup data sent with a time sheet request save: a cost center code, currencies, cost center
 * types, band salaries, factor types and monthly effect types.
 */
using Models.WorkFlow.ApiDto;

using System.Collections.Generic;
using Models.Base;

namespace Models.WorkFlow
{
    public class TimeSheetRequestRelatedDataForSaveModel
    {
        public string CostCenter { get; set; }
        public List<ApiCurrencyModel> Curriences { get; set; }
        public List<LookUpModel> CostCenterTypes { get; set; }
        public List<LookupModel> BandSalaries { get; set; }
        public List<FactorTypeModel> FactorTypes { get; set; }
        public List<MonthlyEffectTypeApiModel> MonthlyEffectTypes { get; set; }
    }
}
