/*
 * Holds an employee's code, manager code, names, email, section, birth date and mobile, and
 * derives a mobile number that always starts with 0.
 */
using System;

namespace NotificationServiceModels
{
    public class EmployeeModel
    {
        public int EmployeeCode { get; set; }
        public int DirectManger { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public string EMail { get; set; }
        public byte? EmployeeType { get; set; }

        public string SectionCode { get; set; }
        public byte? CurrencyCode { get; set; }

        public DateTime? BirthDate { get; set; }

        public string Mobile { get; set; }

        /// <summary>
        /// Prepends 0 when Mobile lacks it: 123 becomes 0123, 0123 stays as is, null stays null and
        /// an empty string becomes 0.
        /// </summary>
        public string FullMobile
        {
            get
            {
                if (Mobile != null && !Mobile.StartsWith("0"))
                {
                    return Mobile.Insert(0, "0");
                }

                return Mobile;
            }
        }
    }
}
