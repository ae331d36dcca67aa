using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Base
{
    /// <summary>
    /// The number must not be less than the one in EarlierNumberField; it passes when either is
    /// empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GreaterNumberAttribute : ValidationAttribute
    {
        public string EarlierNumberField { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var earlier = validationContext.ObjectType.GetProperty(EarlierNumberField)?.GetValue(validationContext.ObjectInstance);
            if (value == null || earlier == null || Convert.ToDecimal(value) >= Convert.ToDecimal(earlier))
            {
                return ValidationResult.Success;
            }
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }
    }
}
