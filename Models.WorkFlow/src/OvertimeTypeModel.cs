/*
 * Describes an overtime type mapped to dbo.WF_OvertimeType and keyed on OvertimeTypeCode. It holds
 * English and Arabic names, a factor with a percentage flag, an optional time window, a type of
 * law, band codes and a closed flag. Validation and label text come from several resource classes,
 * including NewHireRequestRes and BonusTypeRes.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [Table("WF_OvertimeType", Schema = "dbo")]
    [PrimaryKey("OvertimeTypeCode")]
    public class OvertimeTypeModel : IAuditModel
    {
        public int? OvertimeTypeCode { get; set; }

        /// <summary>
        /// Name and Arabic_Name must each be non-empty and at most 150 characters, for example 151
        /// characters fails.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable double, so a factor of 0 passes validation.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "FactorLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "FactorRequired")]
        public double Factor { get; set; }

        public bool IsPercentage { get; set; }

        /// <summary>
        /// FromTime and ToTime are both optional, and nothing here checks that FromTime comes
        /// before ToTime.
        /// </summary>
        public TimeSpan? FromTime { get; set; }

        public TimeSpan? ToTime { get; set; }

        /// <summary>
        /// TypeOfLaw is a nullable byte, so, unlike on Factor, Required does reject a missing value
        /// here.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(OvertimeTypeRes), ErrorMessageResourceName = nameof(OvertimeTypeRes.TypeOfLawRequired))]
        public byte? TypeOfLaw { get; set; }
        
        [Display(ResourceType = typeof(BonusTypeRes), Name = "BandCodeLabel")]
        public int? BandCode { get; set; }

        [Display(ResourceType = typeof(OvertimeTypeRes), Name = nameof(OvertimeTypeRes.OverTimeLateBandLabel))]
        public int? OverTimeLateBand { get; set; }

        [Display(ResourceType = typeof(OvertimeTypeRes), Name = nameof(OvertimeTypeRes.BalanceFactorLabel))]
        public double? BalanceFactor { get; set; }

        [Display(ResourceType = typeof(OvertimeTypeRes), Name = nameof(OvertimeTypeRes.PossibilityAdjustingCostPositionLabel))]
        public bool CanEditCostCenter { get; set; }
        [Display(ResourceType = typeof(OvertimeTypeRes), Name = nameof(OvertimeTypeRes.CloseLabel))]
        public bool IsClose { get; set; }
        /// <summary>
        /// Band codes are held as single strings, and the two List&lt;string&gt; properties below
        /// are not initialised, so they start null.
        /// </summary>
        [Display(ResourceType = typeof(OvertimeTypeRes), Name = nameof(OvertimeTypeRes.BandCodesBeforFactorLabel))]
        public string BandCodesBeforFactor { get; set; }
        [Display(ResourceType = typeof(OvertimeTypeRes), Name = nameof(OvertimeTypeRes.BandCodesAfterFactorLabel))]
        public string BandCodesAfterFactor { get; set; }
        public List<string> OvertimeBandBaseLst { get; set; }
        public List<string> OvertimeBandIncrementalLst { get; set; }
    }
}
