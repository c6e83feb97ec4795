/*
 * Checks the host environment against optional allow-lists and a flag rule, then hands off to the
 * base validation. Validate gets a HostEnvironment service from the ConfigurationContext and runs
 * three checks in order: platform, runtime and flagged state. The first check that fails returns
 * ValidationResult.Invalid, and the later checks are skipped. A null or empty list skips its own
 * check, so with nothing configured the call goes straight to base.Validate once the context and
 * service are present. Validate reads the backing fields directly, so it does not go through the
 * EnsureProperty calls in the public getters.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Validates the host environment against the configured platforms and runtimes (comma or semicolon
    /// separated lists), and rejects a flagged environment when that is configured as not allowed.
    /// </summary>
    internal sealed class AttributeNamesValidation : DataMemberValidationAttribute
    {
        private string platforms;
        private string runtimes;
        /// <summary>
        /// Three-state switch: null skips the flagged check, true allows a flagged environment, and
        /// only false rejects one.
        /// </summary>
        private bool? allowFlagged;

        public AttributeNamesValidation()
        {
        }

        public override string Name
        {
            get
            {
                return "ConfigParameterEncodings";
            }
        }

        public string Platforms
        {
            get
            {
                // Each getter calls EnsureProperty with this attribute's Name and the property's
                // own name before returning the stored field; the setters store values without any
                // check.
                EnsureProperty(new object[] { Name, nameof(Platforms) });
                return platforms;
            }
            set { platforms = value; }
        }

        public string Runtimes
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(Runtimes) });
                return runtimes;
            }
            set { runtimes = value; }
        }

        public bool? AllowFlagged
        {
            get
            {
                EnsureProperty(new object[] { Name, nameof(AllowFlagged) });
                return allowFlagged;
            }
            set { allowFlagged = value; }
        }

        public override ValidationResult Validate(ConfigurationContext context, Type type, object value)
        {
            // The context is needed first, because the host environment is fetched from it.
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            HostEnvironment environment = (HostEnvironment)context.GetService(typeof(HostEnvironment));
            // A missing service throws instead of passing, since neither list can be checked
            // without it.
            if (environment == null)
            {
                throw new InvalidOperationException("The required host environment is not available.");
            }

            string configuredPlatforms = platforms;
            if (!string.IsNullOrEmpty(configuredPlatforms))
            {
                // Both separators are accepted and each entry is trimmed below, so "Windows;
                // Linux" splits into two entries that compare as "Windows" and "Linux".
                string[] entries = configuredPlatforms.Split(new char[] { ',', ';' });
                string platform = environment.GetPlatformName(context);
                int index;
                for (index = 0; index < entries.Length; index++)
                {
                    // The match ignores case: with a platform name of "linux", the entry " Linux"
                    // trims to "Linux" and matches, and the loop breaks with index 1.
                    if (string.Equals(entries[index].Trim(), platform, StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                }

                // index equals entries.Length only when the loop ran to the end without a match,
                // and that is the failure signal.
                if (index == entries.Length)
                {
                    return ValidationResult.Invalid;
                }
            }

            string configuredRuntimes = runtimes;
            if (!string.IsNullOrEmpty(configuredRuntimes))
            {
                // Uses the same allow-list scheme as the platforms, but compares against
                // RuntimeName, which takes no context.
                string[] entries = configuredRuntimes.Split(new char[] { ',', ';' });
                string runtime = environment.RuntimeName;
                int index;
                for (index = 0; index < entries.Length; index++)
                {
                    if (string.Equals(entries[index].Trim(), runtime, StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                }

                if (index == entries.Length)
                {
                    return ValidationResult.Invalid;
                }
            }

            // This line is reached only after both lists pass; a flagged environment fails only
            // when AllowFlagged was set to false.
            if (allowFlagged.HasValue && !allowFlagged.Value && environment.IsFlagged)
            {
                return ValidationResult.Invalid;
            }

            // All local checks passed, so the base attribute's own validation gives the final
            // result.
            return base.Validate(context, type, value);
        }
    }
}
