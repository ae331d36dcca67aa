/*
 * Describes one cost center row: English and Arabic names, account codes for vacations, air
 * tickets, bonus, Eos and social security charges, statistic and T codes, and a manager code. The
 * Table attribute binds the class to the CostCenter table in the dbo schema. The data annotations
 * on the two name fields supply both the localized labels and the validation rules.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// Table and schema are named explicitly, so renaming the class does not change which table it
    /// maps to.
    /// </summary>
    [Table("CostCenter", Schema = "dbo")]
    [PrimaryKey("CostCenterCode")]
    public class CostCenterModel : IAuditModel
    {
        public string CostCenter1 { get; set; }
        /// <summary>
        /// Label and messages come from CostCenterRes by property name. Required rejects null,
        /// empty or whitespace-only text, and MaxLength rejects anything over 150 characters, so a
        /// 151-character name fails with NameMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(CostCenterRes), Name = nameof(CostCenterRes.Name))]
        [Required(ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = nameof(CostCenterRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = nameof(CostCenterRes.NameMaxLength))]
        public string Name { get; set; }
        /// <summary>
        /// Same rules as Name but with separate resource messages, so either name can fail on its
        /// own.
        /// </summary>
        [Display(ResourceType = typeof(CostCenterRes), Name = nameof(CostCenterRes.Arabic_Name))]
        [Required(ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = nameof(CostCenterRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = nameof(CostCenterRes.Arabic_NameMaxLength))]
        public string Arabic_Name { get; set; }
        public string LessServiceCharge { get; set; }
        public string AllocationAcc { get; set; }
        public string TCode { get; set; }
        public string AcountStatisticCode { get; set; }
        public string CostCenterDepartmentCode { get; set; }
        /// <summary>
        /// Nullable, so an unset closed state (null) is distinct from false.
        /// </summary>
        public bool? Closed { get; set; }
        public bool? DaysAllocationApplicable { get; set; }
        public string VacationAccrualAccount { get; set; }
        public string AccountAirTickets { get; set; }
        public string AccountAccruedAirTickets { get; set; }
        public string AccountOtherIncentive { get; set; }
        public string AccountAccruedBonus { get; set; }
        public string AccountEosExpense { get; set; }
        public string AccountAccruedEosExpense { get; set; }
        public string AccountSocialSecurity { get; set; }
        public string AccountAccruedSocialSecurity { get; set; }
        public string CostAccountHours { get; set; }
        public string FatherTCode { get; set; }
        public string TCode3 { get; set; }
        public string TCode4 { get; set; }
        public DateTime? MDT { get; set; }
        public string StatisticT0 { get; set; }
        public string StatisticT1 { get; set; }
        public string StatisticT2 { get; set; }
        public string StatisticT3 { get; set; }
        public string StatisticT4 { get; set; }
        public string StatisticT5 { get; set; }
        public string AccountVacations { get; set; }
        public string AccountAccruedVacations { get; set; }
        /// <summary>
        /// Nullable, so a cost center may have no manager code.
        /// </summary>
        public int? ManagerCode { get; set; }
    }
}
