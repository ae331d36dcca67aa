using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Models.Base
{
    /// <summary>
    /// A text date must be a valid Hijri date written yyyy/MM/dd (or yyyy/M/d); an empty value
    /// passes, so that Required decides whether one is needed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class HijriDateAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var text = value as string;
            if (string.IsNullOrWhiteSpace(text))
            {
                return true;
            }
            var parts = text.Trim().Split('/');
            if (parts.Length != 3 || parts[0].Length != 4 || parts[1].Length > 2 || parts[2].Length > 2
                || !int.TryParse(parts[0], out var year) || !int.TryParse(parts[1], out var month) || !int.TryParse(parts[2], out var day))
            {
                return false;
            }
            try
            {
                new HijriCalendar().ToDateTime(year, month, day, 0, 0, 0, 0);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }
    }
}
