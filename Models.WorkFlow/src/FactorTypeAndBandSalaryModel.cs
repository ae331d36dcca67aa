/*
 * Bundles a list of factor types with a list of basis models named band salary.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class FactorTypeAndBandSalaryModel
    {
        public List<FactorTypeModel> FactorType { get; set; }

        public List<BasisModel> BandSalary { get; set; }

    }
}
