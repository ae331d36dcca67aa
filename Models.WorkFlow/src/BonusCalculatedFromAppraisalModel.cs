using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace Models.WorkFlow
{
    /// <summary>
    /// Bonus computed for one employee from an appraisal result.
    /// </summary>
    public class BonusCalculatedFromAppraisalModel
    {
        /// <summary>
        /// Employee Code
        /// </summary>
        public int EmployeeCode { get; set; }
        /// <summary>
        /// The new value Of Bonus
        /// </summary>
        public double NewIncentiveValue { get; set; }
        /// <summary>
        /// TrackCode From Appraisal 
        /// </summary>
        public int TrackCode { get; set; }
        /// <summary>
        /// Self-typed list, so one instance can also act as the container for a whole batch of
        /// results.
        /// </summary>
        public List<BonusCalculatedFromAppraisalModel> ListCalcAnnualWorkIncentive { get; set; }
    }
}
