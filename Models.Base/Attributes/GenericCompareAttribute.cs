using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Base
{
    public enum GenericCompareOperator
    {
        GreaterThanOrEqual
    }

    /// <summary>
    /// Compares the value with the one in CompareToPropertyName by OperatorName; it passes when
    /// either is empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GenericCompareAttribute : ValidationAttribute
    {
        public string CompareToPropertyName { get; set; }

        public GenericCompareOperator OperatorName { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var other = validationContext.ObjectType.GetProperty(CompareToPropertyName)?.GetValue(validationContext.ObjectInstance);
            if (value == null || other == null
                || (OperatorName == GenericCompareOperator.GreaterThanOrEqual && Convert.ToDecimal(value) >= Convert.ToDecimal(other)))
            {
                return ValidationResult.Success;
            }
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }
    }
}
