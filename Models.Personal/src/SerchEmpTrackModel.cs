using System;
using System.Collections.Generic;
using Models.Base;

namespace Models.Personal
{
    public class SerchEmpTrackModel : QuickSearchModel
    {
        public int? SchEmployeeCode { get; set; }
        public int? SchEmployeeDelegationCode { get; set; }
        public DateTime? SchDelegationDateFrom { get; set; }
        public DateTime? SchDelegationDateTo { get; set; }
        public List<string> CurrentEmpSectionCode { get; set; }
        public int CurrentEmployeeCode { get; set; }
    }
}
