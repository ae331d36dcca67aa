using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Base
{
    /// <summary>
    /// The date must come after the one in EarlierDateField (or equal it with EnableEquality); it
    /// passes when either date is empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GreaterDateAttribute : ValidationAttribute
    {
        public string EarlierDateField { get; set; }

        public bool EnableEquality { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var earlier = validationContext.ObjectType.GetProperty(EarlierDateField)?.GetValue(validationContext.ObjectInstance);
            if (value == null || earlier == null)
            {
                return ValidationResult.Success;
            }
            var difference = ((DateTime)value).CompareTo((DateTime)earlier);
            return difference > 0 || (EnableEquality && difference == 0)
                ? ValidationResult.Success
                : new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }
    }
}
