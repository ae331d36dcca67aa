/*
 * Holds one location with its byte code and names, company and general manager names in both
 * languages, address parts, contact details, an insurance number, a main flag and logo fields.
 * Every property is a plain settable value with no checks.
 */
using System;
using Models.Base;

namespace Models.Common
{
    public class LocationModel
    {
        /// <summary>
        /// A byte, like the LocationCode on LoggedUser and SecurityUserLocationModel, so codes
        /// range from 0 to 255.
        /// </summary>
        public byte LocationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Nullable, so a location can be marked closed, not closed or unset; a test such as Closed
        /// == true treats null the same as false.
        /// </summary>
        public Nullable<bool> Closed { get; set; }

        public string ArabicCompanyAddress { get; set; }
        public string ArabicCompanyArea { get; set; }

        public string GMArabicName { get; set; }
        public string GMEnglishName { get; set; }

        public string CompanyName { get; set; }

        public string CompanyArabicName { get; set; }

        /// <summary>
        /// Same byte range as LocationCode; it may be null.
        /// </summary>
        public Nullable<byte> MainLink { get; set; }

        public string Telephone { get; set; }

        public string Area { get; set; }
        public string Office { get; set; }

        public string HrManager { get; set; }

        public string LowStatus { get; set; }

        public string BuildingNumber { get; set; }

        public string StreetName { get; set; }

        public string Village { get; set; }

        public string Section { get; set; }

        public string City { get; set; }


        public string Insurnumber { get; set; }

        public DateTime? MyDate { get; set; }

        public string AsBe { get; set; }
        public string Confess { get; set; }

        public bool? IsMain { get; set; }

        public int? ManagerCode { get; set; }

        public string LocationLogo { get; set; }

        public string LocationLogoBase { get; set; }
    }
}
