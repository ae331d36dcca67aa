/*
 * Describes a VactionDue e-mail batch for a year, a due month and a second month, ConPeriod. It
 * holds audit fields, per-employee detail rows, and section, group and employee lists. It is
 * validated by data annotations with labels and messages from the EmailPaySlipRes resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class EmailVactionDueModel
    {
        public int? EmailVactionDueCode { get; set; }

        /// <summary>
        /// Required never fails on a non-nullable short, so Range rejects an unset year: 0 lies
        /// outside 2000 to 2500.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailPaySlipRes), Name = "YearLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "YearRequired")]
        [Range(2000, 2500, ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "YearRange")]
        public short PYear { get; set; }

        /// <summary>
        /// Range 1 to 12 reuses the due-month required message, so 0 is reported as missing.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailPaySlipRes), Name = "DueMonthLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "DueMonthRequired")]
        [Range(1, 12, ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "DueMonthRequired")]
        public byte Period { get; set; }

        /// <summary>
        /// Checked the same way as Period, 1 to 12 with its own required message, so an unset 0
        /// fails.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailPaySlipRes), Name = "ConMonthLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "ConMonthRequired")]
        [Range(1, 12, ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "ConMonthRequired")]
        public byte ConPeriod { get; set; }


        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public List<EmailVactionDueDetailModel> EmailVactionDueDetail { get; set; }

        public string CreatedByName { get; set; }
        public string ModifiedByName { get; set; }


        public bool Resend { get; set; }
        public bool PasswordProtection { get; set; }
        public string SectionCode { get; set; }
        public byte? Status { get; set; }

        public List<string> ListSectionCode { get; set; }

        public List<string> ListGroupCode { get; set; }

        public List<int> GroupCodes { get; set; }

        public List<EmployeeModel> LstEmployees { get; set; }

        public DateTime? MDT { get; set; }

        /// <summary>
        /// The label comes from the group resources, as in EmailEmployeesGroupModel.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailEmployeesGroupRes), Name = "EmployeeTypeLabel")]
        public byte EmployeeType { get; set; }

        /// <summary>
        /// Creates only the detail and employee lists. ListSectionCode, ListGroupCode and
        /// GroupCodes stay null until assigned.
        /// </summary>
        public EmailVactionDueModel()
        {
            EmailVactionDueDetail = new List<EmailVactionDueDetailModel>();
            LstEmployees = new List<EmployeeModel>();
        }
    }
}
