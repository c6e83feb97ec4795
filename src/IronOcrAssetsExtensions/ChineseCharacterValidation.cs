/*
 * Accepts a value only when at least one configured name is among the names from the context's
 * NameProvider service, then defers to base validation. Validate splits the configured list on
 * commas and semicolons and trims each entry. It then scans the provider's names for a
 * case-insensitive match and stops at the first hit.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Validates that at least one of the configured names is among the names offered by the context's name provider.
    /// </summary>
    internal sealed class ChineseCharacterValidation : DataMemberValidationAttribute
    {
        private string configParameterEncodings;
        private string encodingsConfigParameterEncodings;

        public ChineseCharacterValidation()
        {
        }

        /// <summary>
        /// Gets or sets the comma or semicolon separated list of names to look for.
        /// </summary>
        public string ConfigParameterEncodings
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(ConfigParameterEncodings) });
                return configParameterEncodings;
            }
            set { configParameterEncodings = value; }
        }

        public string EncodingsConfigParameterEncodings
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(EncodingsConfigParameterEncodings) });
                return encodingsConfigParameterEncodings;
            }
            set { encodingsConfigParameterEncodings = value; }
        }

        public override string Name
        {
            get
            {
                return "ConfigParameterEncodings";
            }
        }

        public override ValidationResult Validate(ConfigurationContext context, Type type, object value)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // A missing provider throws instead of passing, since there would be nothing to
            // compare against.
            NameProvider provider = (NameProvider)context.GetService(typeof(NameProvider));
            if (provider == null)
            {
                throw new InvalidOperationException("The required name provider is not available.");
            }

            IEnumerable<string> names = provider.Names;
            string configured = configParameterEncodings;
            // A null or empty list, or a null name collection, means the check does not apply, and
            // it counts as passed.
            if (string.IsNullOrEmpty(configured) || names == null)
            {
                return base.Validate(context, type, value);
            }

            string[] entries = configured.Split(new char[] { ',', ';' });
            int index;
            for (index = 0; index < entries.Length; index++)
            {
                string entry = entries[index].Trim();
                bool found = false;
                // The names sequence is enumerated again for each entry until some entry finds a
                // match.
                foreach (string name in names)
                {
                    if (string.Equals(name, entry, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }

                // One match is enough: with the entries "a;b" and the names {"B"}, "a" finds
                // nothing, "b" matches "B", and the outer loop stops at index 1.
                if (found)
                {
                    break;
                }
            }

            // index reaches entries.Length only when every entry was tried and none matched.
            if (index == entries.Length)
            {
                return ValidationResult.Invalid;
            }

            // A configured name was found, so the base attribute decides the final result.
            return base.Validate(context, type, value);
        }
    }
}
