/*
 * Holds a social care request: type, hotel, room type, party size, booking dates and installments,
 * validated through DataAnnotations with messages from SocialCareRequestRes. It also holds cost
 * and entitlement figures that carry no attributes. The two navigation properties reach the social
 * care type and the master request.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class SocialCareRequestModel
    {
        public int? MasterRequestCode { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int because it always has a value, so an unset
        /// code arrives as 0 and passes.
        /// </summary>
        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "SocialCareTypeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "SocialCareTypeCodeRequired")]
        public int SocialCareTypeCode { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "HotelNameLabel")]
        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "HotelNameRequired")]
        public string HotelName { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "RoomTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "RoomTypeRequired")]
        public string RoomType { get; set; }

        /// <summary>
        /// Range does the real check: 0 or any negative number fails with the same message as
        /// Required, and 1 or more passes.
        /// </summary>
        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "IndividualsNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "IndividualsNumberRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "IndividualsNumberRequired")]
        public int IndividualsNumber { get; set; }

        /// <summary>
        /// Nullable, so Required fails when no date is given; in edit mode the date shows as
        /// year-month-day with a four-digit year.
        /// </summary>
        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "StartBookingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "StartBookingDateRequired")]
        public DateTime? StartBookingDate { get; set; }

        /// <summary>
        /// Checked on its own, like StartBookingDate; these attributes do not compare the two
        /// dates.
        /// </summary>
        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "EndBookingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]

        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "EndBookingDateRequired")]
        public DateTime? EndBookingDate { get; set; }

        /// <summary>
        /// Same Range rule as IndividualsNumber, so 0 installments fails with the Required message.
        /// </summary>
        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "LoanInstallmentsLabel")]
        [Required(ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "LoanInstallmentsRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(SocialCareRequestRes), ErrorMessageResourceName = "LoanInstallmentsRequired")]
        public int LoanInstallments { get; set; }

        /// <summary>
        /// Cost and the figures below carry no validation, so any value is accepted, including null
        /// for Cost.
        /// </summary>
        public float? Cost { get; set; }

        /// <summary>
        /// الحد المالي للاستحقاق
        /// </summary>
        public double DueValue { get; set; }

        /// <summary>
        /// نسبه الموظف من الاستحقاق
        /// </summary>
        public double EmployeePercentage { get; set; }


        /// <summary>
        /// الحد الحدد عدد الاقساط الذي يمكن اقتراضه في السنه الواحدة
        /// </summary>
        public int MaxInstallmentsCount { get; set; }

        /// <summary>
        /// اجمالي الخدمات الاجتماعيةني خلال السنه
        /// </summary>
        public double ToalCostInYear { get; set; }

        /// <summary>
        /// Both navigation properties are virtual, so a derived type may override them.
        /// </summary>
        public virtual SocialCareTypeModel SocialCareTypeCodeNavigation { get; set; }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
