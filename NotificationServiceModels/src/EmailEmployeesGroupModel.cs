/*
 * Describes an e-mail employee group: Arabic and English names, an address, an employee type,
 * section codes and the member rows. It is validated by data annotations with messages from the
 * EmailEmployeesGroupRes resources.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class EmailEmployeesGroupModel
    {
        public int? EmailEmployeesGroupId { get; set; }

        /// <summary>
        /// Both group names are required and capped at 150 characters. MaxLength lets null through,
        /// so Required is what rejects a missing name.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailEmployeesGroupRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailEmployeesGroupRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.EmailEmployeesGroupRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string GroupArabic_Name { get; set; }

        [Display(ResourceType = typeof(Resources.EmailEmployeesGroupRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailEmployeesGroupRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.EmailEmployeesGroupRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string GroupName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailEmployeesGroupRes), Name = "EmailLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailEmployeesGroupRes), ErrorMessageResourceName = "EmailRequired")]
        [EmailAddress(ErrorMessage = "EmailValidation")]
        public string EMail { get; set; }

        /// <summary>
        /// No validation applies, so an unset type stays 0.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailEmployeesGroupRes), Name = "EmployeeTypeLabel")]
        public byte EmployeeType { get; set; }

        public List<string> ListSectionCode { get; set; }

        /// <summary>
        /// Not initialised here, so it is null until assigned.
        /// </summary>
        public virtual List<EmailEmployeesGroupDetailsModel> EmailEmployeesGroupDetails { get; set; }
    }
}
