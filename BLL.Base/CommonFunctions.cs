using System;
using System.Globalization;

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
    }
}
