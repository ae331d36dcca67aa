/*
 * Search filter for replacement employees: an optional employee code and selected section values.
 */
using Models.BasicData;
using Models.Common;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomReplacementEmployeeSearchModel
    {

        public int? EmployeeCode { get; set; }
        public IEnumerable<string> SelectedSections { get; set; }



    }

}
