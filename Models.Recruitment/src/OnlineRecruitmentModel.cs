/*
 * Carries a link URL together with a QR code image held as a string.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class OnlineRecruitmentModel 
    {

        public string linkUrl { get; set; }

        public string QRCodeImage{ get; set; }
    }
}
