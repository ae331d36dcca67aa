/*
 * Converts dates between the Gregorian and Hijri calendars as text, and does day and month
 * arithmetic around them. ConvertDateCalendar is the core: it picks a culture and calendar, fixes
 * the short date pattern to dd/MM/yyyy and formats the date after an optional day shift. The Hijri
 * helpers call it with ar-sa and then cut the result by position. In the other direction, Hijri
 * text is parsed by hand, as yyyy/M/d strings or yyyyMMdd numbers, and read through ar-sa's
 * default calendar.
 */
using System;
using System.Globalization;
using System.Linq;

namespace DALTATO.Utilities
{
    public class DateTimeUtilities
    {
        /// <summary>
        /// The days added to a Gregorian date before it is written in Hijri; set at start-up.
        /// </summary>
        public static int HijriTypeVal { get; set; }

        #region Convert Date

        public static string ConvertDateCalendar(DateTime dateTime, string calendar, string culture, string format, int hijriDateDifference = 0)
        {
            culture = culture.ToLower();
            // English cultures are swapped for ar-sa under the Hijri calendar, so Hijri dates are
            // formatted with ar-sa's calendar and names; other cultures are kept.
            if (calendar == "H" && culture.StartsWith("en-"))
            {
                culture = "ar-sa";
            }

            // Passing false for useUserOverride keeps the machine's regional settings out of the
            // format.
            DateTimeFormatInfo d = new CultureInfo(culture, false).DateTimeFormat;

            switch (calendar)
            {
                case "H":
                    // Mono's ar-SA offers only its own Umm al-Qura form of the Hijri calendar.
                    d.Calendar = new CultureInfo(culture, false).OptionalCalendars.Any(c => c is HijriCalendar) ? new HijriCalendar() : d.Calendar;
                    break;
                case "G":
                    d.Calendar = new GregorianCalendar();
                    break;
                // Any other calendar code, including lowercase "h" or "g", gives an empty string.
                default:
                    return "";
            }
            // Fixes the "d" format to day/month/year with a two-digit day and month; the substring
            // cuts in ConvertDateToHijri and ConvertDateTimeToHijri depend on these positions.
            d.ShortDatePattern = "dd/MM/yyyy";

            // The time of day is dropped and the shift is then added in whole days, so a
            // difference of 1 formats the next day's date.
            var date = dateTime.Date;
            date = date.AddDays(hijriDateDifference);

            return date.ToString(format, d);
        }

        // The format will be 1438/09/25 (Convert Gregorian Datetime Object to Hijri date Format yyyy/MM/dd)
        public static string ConvertDateToHijri(DateTime dateTime, int hijriDateDifference = 0)
        {
            string strDate = ConvertDateCalendar(dateTime, "H", "ar-sa", "d", hijriDateDifference);
            // In the "dd/MM/yyyy" text the year sits at index 6, the month at 3 and the day at 0.
            return strDate.Substring(6, 4) + "/" + strDate.Substring(3, 2) + "/" + strDate.Substring(0, 2);
        }

        // Returns the Hijri month name of the given Gregorian date
        public static string ConvertDateToHijriMonth(DateTime dateTime, int hijriDateDifference = 0)
        {
            return ConvertDateCalendar(dateTime, "H", "ar-sa", "MMMM", hijriDateDifference);
        }

        public static short ConvertYearToHijri(DateTime dateTime, int hijriDateDifference = 0)
        {
            // Throws if the formatted year is not a number that fits a short.
            return Convert.ToInt16(ConvertDateCalendar(dateTime, "H", "ar-sa", "yyyy", hijriDateDifference));
        }

        /// <summary>
        /// Reads "yyyy/M/d" or "yyyy/MM/dd" text and returns the Gregorian date as "yyyy-MM-dd";
        /// empty, wrongly shaped or invalid input gives an empty string.
        /// </summary>
        public static string ConvertDateToGregorianJS(string hijridate)
        {
            if (string.IsNullOrEmpty(hijridate))
                return string.Empty;

            int firstIndex = hijridate.IndexOf("/");
            int secondIndex = hijridate.LastIndexOf("/");
            // The first slash must follow a four-digit year, and the last slash must follow a one-
            // or two-digit month; for "1438/9/25" they sit at 4 and 6, giving month 9 and day 25.
            if (firstIndex == 4)
            {
                if (secondIndex == 6 || secondIndex == 7)
                {
                    try
                    {
                        int year = Convert.ToInt32(hijridate.Substring(0, 4));
                        int month = Convert.ToInt32(hijridate.Substring(firstIndex + 1, secondIndex - firstIndex - 1));
                        int day = Convert.ToInt32(hijridate.Substring(secondIndex + 1));

                        var arabinfo = new CultureInfo("ar-sa");
                        // The parts are read as a date in ar-sa's default calendar; a day or month
                        // out of range throws and ends in the empty result below.
                        DateTime g = new DateTime(year, month, day, arabinfo.Calendar);
                        return ConvertDateCalendar(g, "G", "en-us", "yyyy-MM-dd");
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                }
            }

            return string.Empty;
        }

        public static string ConvertDateTimeToHijri(DateTime dateTime)
        {
            string strDate = ConvertDateCalendar(dateTime, "H", "ar-sa", "d");
            string date = strDate.Substring(6, 4) + "/" + strDate.Substring(3, 2) + "/" + strDate.Substring(0, 2);
            // Time parts are not zero-padded, so 09:05:03 is written as "9:5:3"; no day shift is
            // applied here.
            string time = dateTime.Hour + ":" + dateTime.Minute + ":" + dateTime.Second;
            return string.Format("{0} {1}", date, time);
        }

        #endregion

        /// <summary>
        /// Both arguments are yyyyMMdd numbers as text. Returns how many whole days the first date
        /// falls after the second, and 0 when either is empty or the first is not later. Text that
        /// is not a number throws FormatException.
        /// </summary>
        public static int SubtractHijriDates(string firstHijriDate, string secondHijriDate)
        {
            if (string.IsNullOrEmpty(firstHijriDate) || string.IsNullOrEmpty(secondHijriDate))
            {
                return 0;
            }

            int date = Convert.ToInt32(firstHijriDate);
            int date2 = Convert.ToInt32(secondHijriDate);
            var arabinfo = new CultureInfo("ar-sa");
            DateTime firstDate;
            try
            {
                // 14380925 splits into year 1438, month 9 and day 25.
                firstDate = new DateTime(date / 10000, (date % 10000) / 100, (date % 10000) % 100, arabinfo.Calendar);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A day the month does not have, such as 30 in a 29-day month, is retried once as
                // the previous day; a second failure is not caught.
                date--;
                firstDate = new DateTime(date / 10000, (date % 10000) / 100, (date % 10000) % 100, arabinfo.Calendar);
            }

            DateTime secondDate;
            try
            {
                secondDate = new DateTime(date2 / 10000, (date2 % 10000) / 100, (date2 % 10000) % 100, arabinfo.Calendar);

            }
            catch (ArgumentOutOfRangeException)
            {
                date2--;
                secondDate = new DateTime(date2 / 10000, (date2 % 10000) / 100, (date2 % 10000) % 100, arabinfo.Calendar);

            }
            try
            {
                if (firstDate <= secondDate)
                    return 0;

                TimeSpan days = firstDate - secondDate;
                return days.Days;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static DateTime GetStartDateTransaction(int year, int month, int day)
        {
            var date = new DateTime(year, month, day);
            // AddMonths keeps the day where it can and otherwise uses the last day of the earlier
            // month, so day 31 becomes day 30 when the earlier month has 30 days.
            return date.AddMonths(-1);
        }

        public static DateTime GetEndDateTransaction(int year, int month, int day)
        {
            var date = new DateTime(year, month, day);
            // Returns the day before the given date; invalid parts throw from the DateTime
            // constructor.
            return date.AddDays(-1);
        }

        /// <summary>
        /// For Hijri, dateHijri must start with a four-digit year and a slash, and the month is
        /// whatever lies between index 5 and the last slash, so "1438/9/25" gives 1438 and 9.
        /// Otherwise dateHijri is not read and the Gregorian date's parts are used.
        /// </summary>
        public static void GetYearMonthFromDate(bool isHijri, DateTime gregorianDate, string dateHijri, out int year, out int month)
        {
            year = isHijri ? Convert.ToInt32(dateHijri.Substring(0, 4)) : gregorianDate.Year;
            month = isHijri ? Convert.ToInt32(dateHijri.Substring(5, dateHijri.LastIndexOf("/", StringComparison.Ordinal) - 5)) : gregorianDate.Month;
        }
    }
}
