/*
 * Describes a pay slip e-mail batch for one year, month and calculation number. It holds audit
 * fields, per-employee detail rows, and section, group and employee lists. Validation comes from
 * data annotations with messages from the EmailPaySlipRes resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class EmailPaySlipModel
    {
        public int? EmailPaySlipCode { get; set; }

        /// <summary>
        /// Required never fails on a non-nullable short, so Range is what rejects an unset year:
        /// the default of 0 lies outside 2000 to 2500.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailPaySlipRes), Name = "YearLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "YearRequired")]
        [Range(2000, 2500, ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "YearRange")]
        public short PYear { get; set; }

        /// <summary>
        /// Range 1 to 12 reuses the month-required message, so an unset Period of 0 is reported as
        /// missing rather than out of range.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailPaySlipRes), Name = "MonthLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "MonthRequired")]
        [Range(1, 12, ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "MonthRequired")]
        public byte Period { get; set; }

        /// <summary>
        /// Allows calculation numbers 1 through 10, so 0 or 11 fails with the range message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailPaySlipRes), Name = "CalcNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "CalcNumberRequired")]
        [Range(1, 10, ErrorMessageResourceType = typeof(Resources.EmailPaySlipRes), ErrorMessageResourceName = "CalcNumberRange")]
        public byte CalculateNumber { get; set; }


        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public List<EmailPaySlipDetailModel> EmailPaySlipDetails { get; set; }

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
        /// The label comes from the group resources, the same one EmailEmployeesGroupModel uses.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailEmployeesGroupRes), Name = "EmployeeTypeLabel")]
        public byte EmployeeType { get; set; }

        /// <summary>
        /// Only these two lists are created here, so callers can add to them at once.
        /// ListSectionCode, ListGroupCode and GroupCodes stay null until assigned.
        /// </summary>
        public EmailPaySlipModel()
        {
            EmailPaySlipDetails =new List<EmailPaySlipDetailModel>();
            LstEmployees = new List<EmployeeModel>();
        }
    }
}
