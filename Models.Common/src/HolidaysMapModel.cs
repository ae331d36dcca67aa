/*
 * Holds one holiday entry: date, names in two languages, type, serial, year, a religion code and a
 * Hijri date string.
 */
using System;

namespace Models.Common
{
    public class HolidaysMapModel
    {
        public DateTime? DayDate { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte? Type { get; set; }
        public double? Serial { get; set; }
        public int? MyYear { get; set; }
        public byte? OnlyReligionCode { get; set; }
        public string DayDateHijri { get; set; }
    }
}
