/*
 * Carries a bonus request. Its attributes map the entity type to dbo.WF_BonusesRequest, keyed by
 * MasterRequestCode and tied to dbo.WF_MasterRequests through that key. The grid type repeats the
 * same bonus values on top of the shared request grid row. Both types validate the amount and the
 * bonus type, and take their labels and messages from BonusRequestRes.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ResBonusRequestRes = Models.WorkFlow.Resources.BonusRequestRes;

namespace Models.WorkFlow
{
    #region BonusRequestModel
    [Table("WF_BonusesRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class BonusRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusAmountLabel")]
        [Required(ErrorMessageResourceType = typeof(ResBonusRequestRes), ErrorMessageResourceName = "BonusAmountRequired")]
        [Range(1, 1000000, ErrorMessageResourceType = typeof(ResBonusRequestRes), ErrorMessageResourceName = "BonusAmountRange")]
        public double BonusAmount { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusYearLabel")]
        public short BonusYear { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusMonthLabel")]
        public byte BonusMonth { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResBonusRequestRes), ErrorMessageResourceName = "BonusTypeRequired")]
        public int BonusTypeCode { get; set; }
        /// <summary>
        /// IsFromAppraisal and BonusTypeName carry no validation attributes, so any value passes.
        /// </summary>
        public bool IsFromAppraisal { get; set; }
        public string BonusTypeName { get; set; }
        /// <summary>
        /// Reference to the bonus type object. The grid type keeps only BonusTypeName and has no
        /// such reference.
        /// </summary>
        public BonusTypeModel BonusTypeCodeNavigation { get; set; }
    }

    #endregion

    #region BonusRequestOutPutGridModel
    public class BonusRequestOutPutGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        /// <summary>
        /// The same Required and Range rules as on the entity apply here, so a grid row checked
        /// with DataAnnotations is held to the 1 to 1000000 amount bound too.
        /// </summary>
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusAmountLabel")]
        [Required(ErrorMessageResourceType = typeof(ResBonusRequestRes), ErrorMessageResourceName = "BonusAmountRequired")]
        [Range(1, 1000000, ErrorMessageResourceType = typeof(ResBonusRequestRes), ErrorMessageResourceName = "BonusAmountRange")]
        public double BonusAmount { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusYearLabel")]
        public short BonusYear { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusMonthLabel")]
        public byte BonusMonth { get; set; }
        [Display(ResourceType = typeof(ResBonusRequestRes), Name = "BonusTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResBonusRequestRes), ErrorMessageResourceName = "BonusTypeRequired")]
        public int BonusTypeCode { get; set; }
        public bool IsFromAppraisal { get; set; }
        public string BonusTypeName { get; set; }
    }
    #endregion
}
