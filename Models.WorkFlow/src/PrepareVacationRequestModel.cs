/*
 * Data loaded before a vacation request form: the combined vacation request, vacation types,
 * mission places, month lookups and an optional year. It also holds four DependOn settings as
 * strings and a flag saying whether a combined vacation may be split.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class PrepareVacationRequestModel
    {
        public ApiCombinedVacationsRequestModel CombinedVacation { get; set; }
        public List<VacationTypeModel> VacationTypes { get; set; }
        public List<MissionPlaceModel> MissionPlaces { get; set; }
        public List<LookupModel> months { get; set; }
        public string WFDayOffDependOn { get; set; }
        public string WFOtherVacDependOn { get; set; }
        public string WfHolidayBalanceVacDependOn { get; set; }
        public string WfVacBalanceCalcDependOn { get; set; }
        public int? Year { get; set; }
        public bool AllowCombiendVacationSplit { get; set; }
    }
}
