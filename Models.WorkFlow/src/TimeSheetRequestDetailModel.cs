/*
 * Describes time sheet request detail lines. Each TimeSheetRequestDetailModel records a monthly
 * effect of a given type and date under a master request. It holds the band, calculation basis,
 * amount, currency, cost center, fixed flag and notes, along with display names, flags and
 * references to related objects. The update model carries three values, and the grid type repeats
 * the stored values on the shared request grid row.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using resMonthlyEffectRequestRes = Models.WorkFlow.Resources.MonthlyEffectRequestRes;
using resWFCommonRes = Models.WorkFlow.Resources.WFCommonRes;

namespace Models.WorkFlow
{
    #region TimeSheetRequestDetailModel
    public class TimeSheetRequestDetailModel
    {
        public int TimeSheetRequestDetailCode { get; set; }
        public int MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "BandCodeLabel")]
        public int BandCode { get; set; }
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "CalculatedByLabel")]
        public int CalculatedByCode { get; set; }
        /// <summary>
        /// Amount has no range bound, so zero and negative values pass validation.
        /// </summary>
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "AmountLabel")]
        [Required(ErrorMessageResourceType = typeof(resMonthlyEffectRequestRes), ErrorMessageResourceName = "AmountRequired")]
        public double Amount { get; set; }
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "CurrencyLabel")]
        [Required(ErrorMessageResourceType = typeof(resMonthlyEffectRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(resMonthlyEffectRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        public byte CurrencyCode { get; set; }
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "IsFixedLabel")]
        public bool IsFixed { get; set; }
        /// <summary>
        /// ClosingNumber is nullable and has no label, so a line may have no closing number.
        /// </summary>
        public byte? ClosingNumber { get; set; }
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "MonthlyEffectTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(resMonthlyEffectRequestRes), ErrorMessageResourceName = "MonthlyEffectTypeRequired")]
        public int MonthlyEffectTypeCode { get; set; }
        /// <summary>
        /// Shown as a four-digit year, two-digit month and two-digit day joined by hyphens, in
        /// display and in edit fields alike.
        /// </summary>
        [Display(ResourceType = typeof(resMonthlyEffectRequestRes), Name = "MonthlyEffectDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime MonthlyEffectDate { get; set; }
        [Display(ResourceType = typeof(resWFCommonRes), Name = "CommentLabel")]
        public string Notes { get; set; }

        /// <summary>
        /// These names and flags carry no attributes, so validation skips them. CurrencyName and
        /// DefaultCurrency are text, kept beside the numeric CurrencyCode.
        /// </summary>
        public string BandName { get; set; }
        public string CalculatedByName { get; set; }
        public string DefaultCurrency { get; set; }
        public bool IsMandatory { get; set; }
        public bool CanEditCostCenter { get; set; }
        public string CurrencyName { get; set; }


        /// <summary>
        /// References to the master request and to the cost center, basis, factor type and monthly
        /// effect type objects.
        /// </summary>
        public virtual ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual WFCostCenterModel CostCenterNavigation { get; set; }
        public virtual BasisModel BasisNavigation { get; set; }
        public virtual FactorTypeModel FactorTypeNavigation { get; set; }
        public virtual MonthlyEffectTypeModel MonthlyEffectTypeNavigation { get; set; }
    }

    #endregion

    #region ApiUpdateTimeSheetRequestDetailReqPropertyModel
    /// <summary>
    /// Carries only the detail key, an amount and the master request code, with no validation
    /// attributes.
    /// </summary>
    public class ApiUpdateTimeSheetRequestDetailReqPropertyModel
    {
        public int TimeSheetRequestDetailCode { get; set; }
        public double Amount { get; set; }
        public int MasterRequestCode { get; set; }
    }
    #endregion

    #region TimeSheetRequestDetailOutPutGridModel
    /// <summary>
    /// Repeats the stored codes, date, amount, fixed flag, closing number and currency, but not the
    /// cost center, the notes or the display names.
    /// </summary>
    public class TimeSheetRequestDetailOutPutGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        public int TimeSheetRequestDetailCode { get; set; }
        public int MonthlyEffectTypeCode { get; set; }
        public DateTime MonthlyEffectDate { get; set; }
        public int BandCode { get; set; }
        public int CalculatedByCode { get; set; }
        public double Amount { get; set; }
        public bool IsFixed { get; set; }
        public byte? ClosingNumber { get; set; }
        public byte CurrencyCode { get; set; }
    }
    #endregion
}
