/*
 * Rejects the value unless a ValueMatcher built over the context's ValueProvider service accepts
 * the stored expectedValue, then defers to base validation. The provider is fetched from the
 * context on each call, and a new matcher is built every time.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Validates that the configured value is accepted by a matcher built on the context's value provider.
    /// </summary>
    internal sealed class DataMemberValidation : DataMemberValidationAttribute
    {
        private string expectedValue;
        private byte[] expectedData;

        public DataMemberValidation()
        {
        }

        public override string Name
        {
            get
            {
                return "ConfigParameterEncodings";
            }
        }

        public string ExpectedValue
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(ExpectedValue) });
                return expectedValue;
            }
            set { expectedValue = value; }
        }

        public byte[] ExpectedData
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(ExpectedData) });
                return expectedData;
            }
            set { expectedData = value; }
        }

        public override ValidationResult Validate(ConfigurationContext context, Type type, object value)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            ValueProvider provider = (ValueProvider)context.GetService(typeof(ValueProvider));
            // A missing provider throws instead of passing, since no matcher can be built without
            // it.
            if (provider == null)
            {
                throw new InvalidOperationException("The required value provider is not available.");
            }

            ValueMatcher matcher = new ValueMatcher(provider);
            // The matcher gets the configured expectedValue field, not the value argument passed
            // to Validate.
            if (!matcher.IsMatch(expectedValue))
            {
                return ValidationResult.Invalid;
            }

            // The expected value matched, so the base attribute decides the final result.
            return base.Validate(context, type, value);
        }
    }
}
