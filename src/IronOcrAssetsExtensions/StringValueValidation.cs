/*
 * Stores optional settings under the attribute name "ConfigParameterEncodings": a pattern, integer
 * length and value bounds, and TimeSpan duration bounds. This class does not override Validate, so
 * validation is inherited unchanged from DataMemberValidationAttribute. Each getter first calls
 * EnsureProperty with Name and the property's own name, then returns the stored field. The setters
 * store values without checks.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Holds range settings for a config parameter: lengths, values, durations and a pattern.
    /// </summary>
    internal sealed class StringValueValidation : DataMemberValidationAttribute
    {
        private string pattern;
        /// <summary>
        /// The bounds are nullable, so null means the setting was never given and is distinct from
        /// zero.
        /// </summary>
        private int? minimumLength;
        private int? maximumLength;
        private int? minimumValue;
        private int? maximumValue;
        /// <summary>
        /// Duration bounds are TimeSpan values, kept apart from the integer value bounds.
        /// </summary>
        private TimeSpan? minimumDuration;
        private TimeSpan? maximumDuration;

        public StringValueValidation()
        {
        }

        /// <summary>
        /// Returns the same string as the Name overrides of the other attributes here;
        /// EnsureProperty gets it as its first argument for every property below.
        /// </summary>
        public override string Name
        {
            get
            {
                return "ConfigParameterEncodings";
            }
        }

        public int? MinimumLength
        {
            get
            {
                // The getter calls EnsureProperty before it returns, so reading a bound is never a
                // bare field access.
                EnsureProperty(new object[] { Name, nameof(MinimumLength) });
                return minimumLength;
            }
            set { minimumLength = value; }
        }

        public int? MaximumLength
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(MaximumLength) });
                return maximumLength;
            }
            set { maximumLength = value; }
        }

        public int? MinimumValue
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(MinimumValue) });
                return minimumValue;
            }
            set { minimumValue = value; }
        }

        public int? MaximumValue
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(MaximumValue) });
                return maximumValue;
            }
            set { maximumValue = value; }
        }

        public TimeSpan? MinimumDuration
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(MinimumDuration) });
                return minimumDuration;
            }
            set { minimumDuration = value; }
        }

        public string Pattern
        {
            get
            {
                // Pattern is stored as a plain string; nothing in this class interprets or
                // compiles it.
                EnsureProperty(new object[] { Name, nameof(Pattern) });
                return pattern;
            }
            set { pattern = value; }
        }

        public TimeSpan? MaximumDuration
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(MaximumDuration) });
                return maximumDuration;
            }
            set { maximumDuration = value; }
        }
    }
}
