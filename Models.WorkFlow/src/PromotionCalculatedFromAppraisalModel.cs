using System.Collections.Generic;

namespace Models.WorkFlow
{
    /// <summary>
    /// Annual increase computed for one employee from an appraisal result.
    /// </summary>
    public class PromotionCalculatedFromAppraisalModel
    {
        /// <summary>
        /// Employee Code
        /// </summary>
        public int EmployeeCode { get; set; }
        /// <summary>
        /// The new value Of Bonus
        /// </summary>
        public double NewBonusValue { get; set; }
        /// <summary>
        /// TrackCode From Appraisal 
        /// </summary>
        public int TrackCode { get; set; }
        public double Salary { get; set; }
        /// <summary>
        /// SalaryAfterBonus is stored, not derived here, so it can diverge from Salary plus
        /// NewBonusValue.
        /// </summary>
        public double SalaryAfterBonus { get; set; }
        /// <summary>
        /// Self-typed list lets one instance act as a batch container.
        /// </summary>
        public List<PromotionCalculatedFromAppraisalModel> ListCalculatingAnnualIncreases { get; set; }

    }
}
