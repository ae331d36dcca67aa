/*
 * Holds one shift definition: its times as strings, split-shift parts, and the tolerances and
 * thresholds for lateness, shortage, overtime and breaks. ConvertColorToHex is its only logic. It
 * turns the numeric ShiftColor into an HTML colour string and falls back to a fixed colour when
 * ShiftCode is 0.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Models.Base;
using Models.Base.Resources;
using Models.BasicData.Resources;

#endregion

namespace Models.WorkFlow
{
    public class ShiftTypeModel
    {
        #region Properties
           
            public int ShiftCode { get; set; }

            public string Name { get; set; }

            public string Arabic_Name { get; set; }

            public int? TimeRuleCode { get; set; }

            public string ShiftTimeFrom { get; set; }

            public string ShiftTimeTo { get; set; }

            /// <summary>
            /// Stores the colour as a number packed with red in the lowest byte, then green, then
            /// blue, which is how ConvertColorToHex unpacks it.
            /// </summary>
            public double? ShiftColor { get; set; }

            public int? Over { get; set; }

            public int? Short { get; set; }

            public int? IgnoreShort { get; set; }

            public bool? Closed { get; set; }

            public bool? SplitShift { get; set; }

            public string ShiftTimeFrom2 { get; set; }

            public string ShiftTimeTo2 { get; set; }

            public double? WorkingHours { get; set; }

            public bool? ExtendToNextDay { get; set; }

            public byte? CalculateExtraHoursWayCode { get; set; }

            public string OutTimeForCalculationExtraHours { get; set; }

            public string OutTimeForCalculationExtraHoursSplitShift { get; set; }

            public byte? ShiftTimeTypeCode { get; set; }

            public byte? SplitShiftTypeCode { get; set; }

            public double? MaximumWorkingHours { get; set; }

            public bool? IgnoreMinutesBeforeTimeIn { get; set; }

            public double? IgnoreCalculateOverTimeIfLessThan { get; set; }

            public double? BreakMinutes { get; set; }

            public double? RemoveFractionOfWorkingHoursUntil { get; set; }

            public double? IgnoreLateTimeIfLessThan { get; set; }

            public double? IgnoreShortTimeIfLessThan { get; set; }

            public bool? DoNotDiscountLateOfExtraTime { get; set; }

            public bool? IgnoreSplit1 { get; set; }

            public bool? IgnoreSplit2 { get; set; }

            public bool? IgnoreSplit3 { get; set; }

            public int? Meal { get; set; }

            public byte? CalculateShortHoursWayCode { get; set; }

            public bool? IgnoreRepetitionIn { get; set; }

            public double? IgnoreLateTimeIfLessThan2 { get; set; }

            public double? IgnoreCalculateOverTimeIfMoreThan { get; set; }
            #endregion
            #region functions
            /// <summary>
            /// function used to get html hex code of  shift color double 
            /// </summary>
            /// <returns>return html hex code of provided double </returns>
            public string ConvertColorToHex()
            {
                #region convert double to hex code

                // A missing colour becomes 0, which decodes to black.
                double shiftColor = ShiftColor.GetValueOrDefault();
                // Integer division splits the packed number; for example, 13208884 gives blue =
                // 201, since 13208884 / 65536 ≈ 201.5 and the cast truncates.
                int blue = (int)(shiftColor / Math.Pow(256, 2));
                // Continuing the example, (13208884 − 201 × 65536) / 256 = 36148 / 256 gives green
                // = 141, again truncated.
                int green = (int)((shiftColor - (blue * Math.Pow(256, 2))) / 256);
                // The remainder gives red, here 36148 − 141 × 256 = 52; any fractional part of
                // ShiftColor is dropped by the casts.
                int red = (int)(shiftColor - (blue * Math.Pow(256, 2)) - (green * Math.Pow(256, 1)));
                // FromArgb throws when a component falls outside 0–255, so a negative ShiftColor
                // or one of 16777216 or more throws here. Alpha is ignored, because only R, G and
                // B are read.
                Color shiftColorr = Color.FromArgb(0, red, green, blue);
                // X2 gives two uppercase hex digits per channel, so the example becomes "348DC9".
                var hex = shiftColorr.R.ToString("X2") + shiftColorr.G.ToString("X2") + shiftColorr.B.ToString("X2");
                // The conversion above runs before this check, so it happens (and can throw) even
                // when the fixed colour is returned for ShiftCode 0.
                if (ShiftCode != 0)
                {
                    return "#" + hex;
                }
                else
                {
                    return "#348dc9";
                }
                #endregion
            }
            #endregion 


    }
}
