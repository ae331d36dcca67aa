/*
 * Models one employee's attendance for one day and derives display values from the raw punches and
 * minute counts. Times arrive as "HH:mm" strings. WorkingHour and dWorkingHour parse the first
 * punch pair and an optional second pair, wrap any pair that ends before it starts across
 * midnight, and add the two spans. dWorkingHour then turns that same text into decimal hours.
 * Other getters convert late and short minutes to hours or "h:mm" text, name the weekday in
 * English or Arabic, and unpack a packed integer color into hex. Every derived value is recomputed
 * on each read.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Models.Personal
{
    public class TimeAttendanceModel
    {
        public DateTime Date { get; set; }
        public String AcTimeIn { get; set; }
        public String AcTimeOut { get; set; }
        /// <summary>
        /// Optional second punch pair, added to the first by the working hour getters; an empty
        /// value counts as zero time.
        /// </summary>
        public String TimeIn2 { get; set; }
        public String TimeOut2 { get; set; }
        public int? ComeLateMinutes { get; set; }
        public int? OutEarlyMinutes { get; set; }
        public int? LeaveEarlyMinutes { get; set; }

        public String Arabic_Name { get; set; }
        public String Name { get; set; }
        public String DateHijri { get; set; }
        /// <summary>
        /// Returns the DayOfWeek enum name, which is English and does not depend on the current
        /// culture.
        /// </summary>
        public String DayName
        {
            get
            {
                return this.Date.DayOfWeek.ToString();
            }
        }
        /// <summary>
        /// Maps each weekday to its Arabic name; every valid DayOfWeek has a case, so the default
        /// branch would only leave an empty string for an out-of-range value.
        /// </summary>
        public string DayNameAr
        {
            get
            {
                string dayName = string.Empty;
                switch (this.Date.DayOfWeek)
                {
                    case DayOfWeek.Saturday:
                        dayName = "السبت";
                        break;
                    case DayOfWeek.Sunday:
                        dayName = "الأحد";
                        break;
                    case DayOfWeek.Monday:
                        dayName = "الاثنين";
                        break;
                    case DayOfWeek.Tuesday:
                        dayName = "الثلاثاء";
                        break;
                    case DayOfWeek.Wednesday:
                        dayName = "الاربعاء";
                        break;
                    case DayOfWeek.Thursday:
                        dayName = "الخميس";
                        break;
                    case DayOfWeek.Friday:
                        dayName = "الجمعة";
                        break;
                    default:
                        break;
                }

                return dayName;
            }
        }
        public int ShiftCode { get; set; }
        public int? OverMinutes { get; set; }
        public decimal WFDailyWorkingHours { get; set; }
        /// <summary>
        /// Returns total worked time as "hh:mm" text. Example: a first pair "08:00" to "12:00"
        /// gives 4 hours and a second pair "13:00" to "17:30" gives 4:30, so the sum of 8:30 is
        /// returned as "08:30".
        /// </summary>
        public String WorkingHour
        {
            get
            {
                TimeSpan timeIn = new TimeSpan();
                TimeSpan timeOut = new TimeSpan();
                if (!string.IsNullOrEmpty(this.AcTimeIn))
                {
                    // Splits on ':' and reads hours and minutes only, so any seconds part is
                    // ignored. Text that is not numeric makes Convert.ToInt32 throw a
                    // FormatException.
                    timeIn = new TimeSpan(Convert.ToInt32(this.AcTimeIn.Split(':')[0]), Convert.ToInt32(this.AcTimeIn.Split(':')[1]), 0);
                }
                if (!string.IsNullOrEmpty(this.AcTimeOut))
                {
                    timeOut = new TimeSpan(Convert.ToInt32(this.AcTimeOut.Split(':')[0]), Convert.ToInt32(this.AcTimeOut.Split(':')[1]), 0);
                }

                // A missing punch or a literal "00:00" in either first-pair field returns "00:00"
                // with no second-pair time added, even when the second pair is filled.
                if (string.IsNullOrEmpty(this.AcTimeIn) || string.IsNullOrEmpty(this.AcTimeOut) || this.AcTimeIn == "00:00" || this.AcTimeOut == "00:00")
                {
                    return "00:00";
                }

                var diff1 = new TimeSpan();
                // A pair that ends before it starts is read as crossing midnight: in "22:00" and
                // out "06:00" become 30:00 minus 22:00, which is 8 hours.
                if (timeOut < timeIn)
                {
                    if (string.IsNullOrEmpty(this.AcTimeIn) || string.IsNullOrEmpty(this.AcTimeOut))
                    {
                        diff1 = new TimeSpan();
                    }
                    else
                    {
                        diff1 = timeOut.Add(new TimeSpan(24, 0, 0)) - timeIn;
                    }

                }
                else
                {
                    diff1 = timeOut - timeIn;
                }
                TimeSpan timeIn2 = new TimeSpan();
                TimeSpan timeOut2 = new TimeSpan();
                if (!string.IsNullOrEmpty(this.TimeIn2))
                {
                    timeIn2 = new TimeSpan(Convert.ToInt32(this.TimeIn2.Split(':')[0]), Convert.ToInt32(this.TimeIn2.Split(':')[1]), 0);
                }
                if (!string.IsNullOrEmpty(this.TimeOut2))
                {
                    timeOut2 = new TimeSpan(Convert.ToInt32(this.TimeOut2.Split(':')[0]), Convert.ToInt32(this.TimeOut2.Split(':')[1]), 0);
                }
                var diff2 = new TimeSpan();
                // When TimeOut2 is empty and TimeIn2 is set, the out time is zero and compares
                // smaller, so the second pair contributes nothing.
                if (timeOut2 < timeIn2)
                {
                    if (string.IsNullOrEmpty(this.TimeIn2) || string.IsNullOrEmpty(this.TimeOut2))
                    {
                        diff2 = new TimeSpan();
                    }
                    else
                    {
                        diff2 = timeOut2.Add(new TimeSpan(24, 0, 0)) - timeIn2;
                    }

                }
                else
                {
                    diff2 = timeOut2 - timeIn2;
                }


                // TimeSpan.ToString writes "hh:mm:ss", and the first five characters keep hours
                // and minutes, so 8.5 hours becomes "08:30:00" and then "08:30". A span of a day
                // or more is written with a leading day count, and the five characters then start
                // with that count. A negative span has a "-" prefix and returns an empty string.
                string result = ((diff1 + diff2)).ToString();
                return result.Contains("-") ? string.Empty : result.Substring(0, 5);
            }
        }

        /// <summary>
        /// Repeats the WorkingHour computation, including its early "00:00" rule, then converts the
        /// trimmed text back to decimal hours, so "08:30" becomes 8.5. An empty result, from a
        /// missing punch or a negative span, returns 0.
        /// </summary>
        public decimal dWorkingHour
        {
            get
            {
                TimeSpan timeIn = new TimeSpan();
                TimeSpan timeOut = new TimeSpan();
                if (!string.IsNullOrEmpty(this.AcTimeIn))
                {
                    timeIn = new TimeSpan(Convert.ToInt32(this.AcTimeIn.Split(':')[0]), Convert.ToInt32(this.AcTimeIn.Split(':')[1]), 0);
                }
                if (!string.IsNullOrEmpty(this.AcTimeOut))
                {
                    timeOut = new TimeSpan(Convert.ToInt32(this.AcTimeOut.Split(':')[0]), Convert.ToInt32(this.AcTimeOut.Split(':')[1]), 0);
                }

                if (string.IsNullOrEmpty(this.AcTimeIn) || string.IsNullOrEmpty(this.AcTimeOut) || this.AcTimeIn == "00:00" || this.AcTimeOut == "00:00")
                {
                    return 0;
                }

                var diff1 = new TimeSpan();
                if (timeOut < timeIn)
                {
                    if (string.IsNullOrEmpty(this.AcTimeIn) || string.IsNullOrEmpty(this.AcTimeOut))
                    {
                        diff1 = new TimeSpan();
                    }
                    else
                    {
                        diff1 = timeOut.Add(new TimeSpan(24, 0, 0)) - timeIn;
                    }

                }
                else
                {
                    diff1 = timeOut - timeIn;
                }
                TimeSpan timeIn2 = new TimeSpan();
                TimeSpan timeOut2 = new TimeSpan();
                if (!string.IsNullOrEmpty(this.TimeIn2))
                {
                    timeIn2 = new TimeSpan(Convert.ToInt32(this.TimeIn2.Split(':')[0]), Convert.ToInt32(this.TimeIn2.Split(':')[1]), 0);
                }
                if (!string.IsNullOrEmpty(this.TimeOut2))
                {
                    timeOut2 = new TimeSpan(Convert.ToInt32(this.TimeOut2.Split(':')[0]), Convert.ToInt32(this.TimeOut2.Split(':')[1]), 0);
                }
                var diff2 = new TimeSpan();
                if (timeOut2 < timeIn2)
                {
                    if (string.IsNullOrEmpty(this.TimeIn2) || string.IsNullOrEmpty(this.TimeOut2))
                    {
                        diff2 = new TimeSpan();
                    }
                    else
                    {
                        diff2 = timeOut2.Add(new TimeSpan(24, 0, 0)) - timeIn2;
                    }

                }
                else
                {
                    diff2 = timeOut2 - timeIn2;
                }


                var result = ((diff1 + diff2)).ToString();
                result = result.Contains("-") ? string.Empty : result.Substring(0, 5);
                if (!string.IsNullOrEmpty(result))
                {
                    // TimeSpan.Parse reads "hh:mm" as hours and minutes, so "01:45" yields 1.75.
                    return Convert.ToDecimal(TimeSpan.Parse(result).TotalHours);
                }
                else
                {
                    return 0;
                }
            }
        }
        public double ShiftWorkingHours { get; set; }
        public byte? ShiftTimeTypeCode { get; set; }
        public String PermNameAr { get; set; }
        public String WorkMinutes { get; set; }
        public String PermNameEn { get; set; }
        public String PermEarlyLeaveNameAr { get; set; }
        public String PermEarlyLeaveNameEn { get; set; }
        public int? PermEarlyLeaveTotalMinutes { get; set; }
        public String PermLateComeNameAr { get; set; }
        public String PermLateComeNameEn { get; set; }
        public int? PermLateComeTotalMinutes { get; set; }
        public int? TotalMinutes { get; set; }
        public String EmployeeArabic_Name { get; set; }
        public String EmployeeName { get; set; }
        public int? EmployeeCode { get; set; }

        public double? ShortMinutes { get; set; }
        public double MYColor { get; set; }
        public byte? VacationCode { get; set; }
        public byte? DVacationCode { get; set; }
        public String VacationNameAR { get; set; }
        public String VacationNameEN { get; set; }
        #region Formater
        public int FingerprintStatus { get; set; }
        public int AcTimeInStatus { get; set; }
        public int AcTimeOutStatus { get; set; }
        public int ComeLateHStrStatus { get; set; }
        public int ShortHStrStatus { get; set; }

        public string VacationTypeName { get; set; }
        /// <summary>
        /// Short minutes as fractional hours, with null taken as 0: 90 minutes gives 1.5.
        /// </summary>
        public double? ShortH { get { return Convert.ToDouble(Convert.ToDouble(ShortMinutes ?? 0) / 60.0); } }
        #endregion
        public byte EarlyLeaveTimePermissionCode { get; set; }
        public byte LateComeTimePermissionCode { get; set; }
        /// <summary>
        /// Same conversion for late minutes; 45 minutes gives 0.75.
        /// </summary>
        public double? ComeLateH { get { return Convert.ToDouble(Convert.ToDouble(ComeLateMinutes ?? 0) / 60.0); } }
        /// <summary>
        /// Formats short time as hours and two-digit minutes, without padding the hour: 90 minutes
        /// gives "1:30". Zero, null or negative minutes give the fixed text "00:00" instead, so the
        /// two cases differ in width.
        /// </summary>
        public string ShortHStr
        {
            get
            {
                var v = Convert.ToDouble(Convert.ToDouble(ShortMinutes ?? 0) / 60.0);
                return (v > 0) ? TimeSpan.FromHours(v).ToString(@"h\:mm") : "00:00";
            }
        }
        /// <summary>
        /// Same formatting for late minutes; 45 minutes gives "0:45".
        /// </summary>
        public string ComeLateHStr
        {
            get
            {
                var v = Convert.ToDouble(Convert.ToDouble(ComeLateMinutes ?? 0) / 60.0);
                return (v > 0) ? TimeSpan.FromHours(v).ToString(@"h\:mm") : "00:00";
            }
        }
       

        
        #region Hexa convert
        public bool VacationTypeIncludeWorkingHour { get; set; }
        public bool TimePerTypesEarlyIncludeWorkingHour { get; set; }
        public bool TimePerTypesLateIncludeWorkingHour { get; set; }
        /// <summary>
        /// Unpacks MYColor as blue times 65536, plus green times 256, plus red, and writes it as
        /// "#RRGGBB": 255 gives red 255 and "#FF0000", and 65280 gives green 255 and "#00FF00".
        /// Color.FromArgb throws when a part falls outside 0 to 255, so MYColor must lie between 0
        /// and 16777215. The int casts drop any fraction.
        /// </summary>
        public string ColorVacation
        {
            get
            {
                int blue = (int)(MYColor / 65536);
                double rest = MYColor - blue * 65536;
                int green = (int)(rest / 256);
                int red = (int)(rest - green * 256);
                // Alpha is set to 0, but only the red, green and blue bytes are written out.
                Color dcol = Color.FromArgb(0, red, green, blue);
                return "#" + dcol.R.ToString("X2") + dcol.G.ToString("X2") + dcol.B.ToString("X2");
            }
        }
        public decimal TimePermissionsHour { get; set; }
        #endregion
        public string ShiftTimeFrom { get; set; }
        public bool IgnoreMinutesBeforeTimeIn { get; set; }
        public string ShiftTimeTo { get; set; }
    }
}
