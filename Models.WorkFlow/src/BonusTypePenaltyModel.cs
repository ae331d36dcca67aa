/*
 * Defines one penalty row in dbo.WF_BonusTypePenalty, keyed by BonusTypePenaltyCode and tied to
 * its master dbo.WF_BonusType row through BonusTypeCode. That code matches the key of the
 * BonusTypeModel holding the row in BonusTypePenaltyNavigations. Each row carries a penalty
 * category code, a PreventFromBonus flag and an optional BonusAfterMonthsCount.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_BonusTypePenalty", Schema = "dbo")]
    [PrimaryKey("BonusTypePenaltyCode")]
    [MasterTable("WF_BonusType", "dbo")]
    [MasterTableForeignKey("BonusTypeCode")]
    public class BonusTypePenaltyModel : IAuditModel
    {
        public int? BonusTypePenaltyCode { set; get; }

        public int BonusTypeCode { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "PenaltyCategoryLabel")]
        public int PenaltyCategoryCode { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "PreventFromBonusLabel")]
        public bool PreventFromBonus { set; get; }
        [Display(ResourceType = typeof(BonusTypeRes), Name = "BonusAfterMonthsCountLabel")]
        public int? BonusAfterMonthsCount { set; get; }

        public bool IsSelected { set; get; }


        public string PenaltyCategoryName { set; get; }
    }
}
