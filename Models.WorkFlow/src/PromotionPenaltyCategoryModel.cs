/*
 * Holds one penalty category and its penalty count for a promotion request, plus an IsSelected
 * flag; unlike the condition models it has no table or key attributes.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class PromotionPenaltyCategoryModel
    {
        public int? PromotionPenaltyCategory { get; set; }
        public int PenaltyCategoryCode { get; set; }
        public string PenaltyCategoryName { get; set; }
        public int PenaltiesCount { get; set; }
        public int PromotionRequestCode { get; set; }
        public bool IsSelected { get; set; }
    }
}
