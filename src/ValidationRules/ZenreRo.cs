/*
 * WPF validation rules: the abstract base turns a subclass's IsValid answer into a
 * ValidationResult that carries ErrorMessage on failure, and the three rules accept anything,
 * accept only true, or accept only non-blank strings.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace AlbeLix.ValidationRules
{
    public abstract class ZenreRo : ValidationRule
    {
        protected abstract bool IsValid(object value, CultureInfo cultureInfo = null);

        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            // IsValid is called without a culture, so cultureInfo inside IsValid is always null on
            // this path.
            if (!IsValid(value))
                return this.Error;

            return this.Success;
        }

        protected ValidationResult Error => new ValidationResult(false, this.ErrorMessage);

        protected ValidationResult Success => new ValidationResult(true, null);

        public string ErrorMessage { get; set; }
    }

    public class NoRule : ZenreRo
    {
        protected override bool IsValid(object value, CultureInfo cultureInfo = null)
        {
            return true;
        }
    }

    public class IsNotTrueRule : ZenreRo
    {
        protected override bool IsValid(object value, CultureInfo cultureInfo = null)
        {
            // Null and any non-bool value count as invalid.
            return value is bool && (bool)value;
        }
    }

    public class NotNullOrWhitespaceRule : ZenreRo
    {
        protected override bool IsValid(object value, CultureInfo cultureInfo = null)
        {
            // Null and any non-string value count as invalid, and so does a string of spaces.
            if (!(value is string))
                return false;

            return !String.IsNullOrWhiteSpace((string)value);
        }
    }
}
