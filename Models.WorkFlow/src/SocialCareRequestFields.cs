/*
 * Adds social care request values to the shared request fields, each labelled from
 * SocialCareRequestRes. Every value is a string, including the individuals count, booking dates,
 * installments and cost, so whatever fills this object sets their format and nothing here parses
 * them.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class SocialCareRequestFields : RequestFields
    {
        /// <summary>
        /// The type name appears in two forms, the second under its own English label key.
        /// </summary>
        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "SocialCareTypeNameLabel")]
        public string SocialCareTypeName { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "SocialCareTypeNameEnglishLabel")]
        public string SocialCareTypeNameEn { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "HotelNameLabel")]
        public string HotelName { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "RoomTypeLabel")]
        public string RoomType { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "IndividualsNumberLabel")]
        public string IndividualsNumber { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "StartBookingDateLabel")]
        public string StartBookingDate { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "EndBookingDateLabel")]
        public string EndBookingDate { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "LoanInstallmentsLabel")]
        public string LoanInstallments { get; set; }

        [Display(ResourceType = typeof(SocialCareRequestRes), Name = "CostLabel")]
        public string Cost { get; set; }
    }
}
