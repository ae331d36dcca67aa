/*
 * Defines transfer request data in two shapes: flattened localized display strings on top of
 * RequestFields, and the detail record linked to a master request. Data annotations make the
 * target position, section, department and effective date required in the detail record. Salary
 * and currency stay optional. Navigation properties carry the looked-up records for these codes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.Base.Resources;
using Models.BasicData;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow.ClientRequestsDto
{
    /// <summary>
    /// Flat text view of a transfer for display; EffectiveTransferDate is already a string here,
    /// and Salary is a non-nullable decimal.
    /// </summary>
    public class ClientTransferRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(TransferRequestRes), Name = "EffectiveTransferDate")]
        public string EffectiveTransferDate { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "TransferBranchEnLabel")]
        public string BranchName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "TransferBranchArLabel")]
        public string BranchArabicName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "TransferToBranchEnLabel")]
        public string ToBranchName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "TransferToBranchArLabel")]
        public string ToBranchArabicName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "ToSectionEnLabel")]
        public string ToSectionName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "ToSectionArLabel")]
        public string ToSectionArabicName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "ToDepartmentEnLabel")]
        public string ToDepartmentName { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "ToDepartmentArLabel")]
        public string ToDepartmentArabicName { get; set; }

        public decimal Salary { get; set; }
    }

    public class ClientTransferRequestModel
    {
        public int? MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(TransferRequestRes), Name = "PositionLabel")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "PositionRequired")]
        public string PositionCode { get; set; }

        /// <summary>
        /// Because the date is nullable, a missing value stays null and fails Required instead of
        /// passing as a default date.
        /// </summary>
        [Display(ResourceType = typeof(TransferRequestRes), Name = "EffectiveTransferDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "EffectiveTransferDateRequired")]
        public DateTime? EffectiveTransferDate { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "SectionLabel")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "SectionRequired")]
        public string SectionCode { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "DepartmentLabel")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "DepartmentLabel")]
        public string DepartmentCode { get; set; }
        /// <summary>
        /// Salary and CurrencyCode carry no Required attribute, so either one may stay null.
        /// </summary>
        [Display(ResourceType = typeof(TransferRequestRes), Name = "SalaryLabel")]
        public decimal? Salary { get; set; }
        [Display(ResourceType = typeof(TransferRequestRes), Name = "CurrencyLabel")]
        public byte? CurrencyCode { get; set; }
        /// <summary>
        /// Formatted as yyyy-MM-dd; a null date gives DateTime's default value formatted this way,
        /// not an empty string.
        /// </summary>
        public string EffectiveTransferDateStr => EffectiveTransferDate.GetValueOrDefault().ToString("yyyy-MM-dd");

        public virtual ApiClientMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual ApiSectionModel SectionCodeNavigation { get; set; }
        public virtual ApiDepartmentModel DepartmentCodeNavigation { get; set; }
        /// <summary>
        /// Qualified with Models.BasicData because Models.Personal, which is also imported, defines
        /// a PositionModel too.
        /// </summary>
        public virtual Models.BasicData.PositionModel PositionCodeNavigation { get; set; }
        public virtual ApiCurrencyModel CurrencyNavigation { get; set; }

    }

}
