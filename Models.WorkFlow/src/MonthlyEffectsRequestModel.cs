/*
 * Holds one monthly effect request in dbo.WF_MonthlyEffectsRequest, keyed by and linked to
 * dbo.WF_MasterRequests through MasterRequestCode. Amount, currency, effect type, year and month
 * carry localized labels and Required checks. Band and calculated-by names exist twice: BandName
 * and CalculatedByName are plain settable values, while the En and Ar variants are read from the
 * BasisCodeNavigation and FactorTypeCodeNavigation objects. The affected employees are held in
 * monthlyEffectEmployees.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MonthlyEffectsRequest", Schema = "dbo")]
    [PrimaryKey(nameof(MasterRequestCode))]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class MonthlyEffectsRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }
        /// <summary>
        /// BandCode and CalculatedByCode have labels but no Required, and as ints they default to
        /// 0.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.BandCodeLabel))]
        public int BandCode { get; set; }
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.CalculatedByLabel))]
        public int CalculatedByCode { get; set; }
        /// <summary>
        /// Required cannot fail on a double, so an Amount of 0 validates.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.AmountLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes), ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.AmountRequired))]
        public double Amount { get; set; }
        /// <summary>
        /// Any byte lies in 0 to 255, so the Range check accepts every value the property can hold.
        /// Its message reuses CurrencyRequired.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.CurrencyLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes), ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.CurrencyRequired))]
        [Range(0, 255, ErrorMessageResourceType = typeof(MonthlyEffectRequestRes), ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.CurrencyRequired))]
        public byte CurrencyCode { get; set; }
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsFixedLabel))]
        public bool IsFixed { get; set; }
        public byte? ClosingNumber { get; set; }
        /// <summary>
        /// Because this code is nullable, Required does reject a missing type, unlike the int codes
        /// above.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MonthlyEffectTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes), ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MonthlyEffectTypeRequired))]
        public int? MonthlyEffectTypeCode { get; set; }
        public string BandName { get; set; }
        /// <summary>
        /// Computed on each read from BasisCodeNavigation. When the navigation is null, BandNameEn
        /// and BandNameAr return an empty string, not null. Neither reads or changes BandName.
        /// </summary>
        public string BandNameEn => BasisCodeNavigation != null ? BasisCodeNavigation.Name : string.Empty;
        public string BandNameAr => BasisCodeNavigation != null ? BasisCodeNavigation.Arabic_Name : string.Empty;
        public string CalculatedByName { get; set; }
        /// <summary>
        /// Follows the same pattern with FactorTypeCodeNavigation. When it is set,
        /// CalculatedByNameAr returns its Arabic_Name.
        /// </summary>
        public string CalculatedByNameEn => FactorTypeCodeNavigation != null ? FactorTypeCodeNavigation.Name : string.Empty;
        public string CalculatedByNameAr => FactorTypeCodeNavigation != null ? FactorTypeCodeNavigation.Arabic_Name : string.Empty;
        /// <summary>
        /// PYear and Period are nullable, so Required catches a missing year or month. No range is
        /// set, so a Period of 13 still validates.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.YearLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.YearRequired))]
        public short? PYear { get; set; }
        [Display(ResourceType = typeof(CommonRes), Name = nameof(CommonRes.Month))]
        [Required(ErrorMessageResourceType = typeof(CommonRes), ErrorMessageResourceName = nameof(CommonRes.MonthRequired))]
        public byte? Period { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<MonthlyEffectEmployeesModel> monthlyEffectEmployees { get; set; }
        public BasisModel BasisCodeNavigation { get; set; }
        public FactorTypeModel FactorTypeCodeNavigation { get; set; }
    }
}
