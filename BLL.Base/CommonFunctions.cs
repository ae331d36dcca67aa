using System;
using System.Globalization;
using DALTATO.Utilities;
using DALTATOWeb.Helper;

namespace BLL.Base
{
    public static class CommonFunctions
    {
        /// <summary>
        /// The date that a text gives, read as dd/MM/yyyy first and then in the current culture;
        /// null when it is not a date.
        /// </summary>
        public static DateTime? TryParseStringToDate(string text)
        {
            if (DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                || DateTime.TryParse(text, out date))
            {
                return date.Date;
            }
            return null;
        }

        /// <summary>
        /// The connection string of the payroll database, from the configuration.
        /// </summary>
        public static string GetConnectionStringByConfig()
        {
            return AppBranchProperties.PayrollAppConnection;
        }

        /// <summary>
        /// Whether attendance is read from the payroll database (the ReadTimeAttandancePayRoll
        /// parameter); false when it cannot be read.
        /// </summary>
        public static bool IsReadFromPayRoll()
        {
            try
            {
                return Convert.ToBoolean(AppBranchProperties.GetConfigParameter("ReadTimeAttandancePayRoll")?.ConfigValue);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void GetYearMonthFromDate(bool isHijri, DateTime? date, string dateHijri, out int year, out int month)
        {
            DateTimeUtilities.GetYearMonthFromDate(isHijri, date.GetValueOrDefault(), dateHijri, out year, out month);
        }

        /// <summary>
        /// The number of days of that month in the current year.
        /// </summary>
        public static int GetMonthDays(int month)
        {
            return DateTime.DaysInMonth(DateTime.Today.Year, month);
        }
    }
}
