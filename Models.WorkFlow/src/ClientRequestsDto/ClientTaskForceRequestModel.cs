/*
 * Defines task force request data in two shapes: a flat set of localized display strings built on
 * RequestFields, and the editable detail record attached to a master request. The detail record
 * holds the date range, target position, section and department, and an optional salary and
 * currency. Navigation properties hold the looked-up records for these codes, and string
 * properties format the dates for display.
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
    /// Display-only text fields: the dates are already strings here, and Salary is not nullable,
    /// unlike in the detail model.
    /// </summary>
    public class ClientTaskForceRequestFields:RequestFields
    {
        [Display(ResourceType = typeof(TransferRequestRes), Name = "TaskForceFromDateLabel")]
        public string TaskForceFromDate { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "TaskForceToDateLabel")]
        public string TaskForceToDate { get; set; }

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


    public class ClientTaskForceRequestModel
    {
        public int? MasterRequestCode { get; set; }        

        /// <summary>
        /// Because the date is nullable, a missing value is null and fails Required; a non-nullable
        /// DateTime would always hold a value.
        /// </summary>
        [Display(ResourceType = typeof(TransferRequestRes), Name = "TaskForceFromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "TaskForceFromDateRequired")]
        public DateTime? TaskForceFromDate { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "TaskForceToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "TaskForceToDateRequired")]
        public DateTime? TaskForceToDate { get; set; }

        public string PositionCode { get; set; }
        public string SectionCode { get; set; }

        public string DepartmentCode { get; set; }       
        public decimal? Salary { get; set; }        
        public byte? CurrencyCode { get; set; }
        /// <summary>
        /// A null date is formatted from DateTime's default value instead of giving an empty
        /// string; the same holds for TaskForceToDateStr.
        /// </summary>
        public string TaskForceFromDateStr => TaskForceFromDate.GetValueOrDefault().ToString("yyyy-MM-dd");
        public string TaskForceToDateStr => TaskForceToDate.GetValueOrDefault().ToString("yyyy-MM-dd");

        public virtual ApiClientMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual ApiSectionModel SectionCodeNavigation { get; set; }
        public virtual ApiDepartmentModel DepartmentCodeNavigation { get; set; }
        /// <summary>
        /// Fully qualified because both Models.BasicData and Models.Personal are imported and each
        /// defines a PositionModel. This model uses the Models.Personal one, while the transfer
        /// model uses the Models.BasicData one.
        /// </summary>
        public virtual Models.Personal.PositionModel PositionCodeNavigation { get; set; }
        public virtual ApiCurrencyModel CurrencyNavigation { get; set; }
    }
}
