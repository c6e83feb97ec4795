/*
 * Declares an attribute that pins five fixed values, an identifier, two strings and two flags, to
 * one field. The values are set once in the constructor and only read back through getter
 * properties; OcrLanguageExtensions.GetLanguageInfo looks it up by reflection.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// AllowMultiple = false means a field carries at most one instance, so a lookup that takes the
    /// first match finds the only one.
    /// </summary>
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    internal class LanguageInfoAttribute : System.Attribute
    {
        private readonly string primaryValue;

        private readonly string secondaryValue;

        private readonly bool primaryFlag;

        private readonly bool secondaryFlag;

        private readonly string identifier;

        public string PrimaryValue
        {
            get
            {
                return primaryValue;
            }
        }

        public string SecondaryValue
        {
            get
            {
                return secondaryValue;
            }
        }

        public bool PrimaryFlag
        {
            get
            {
                return primaryFlag;
            }
        }

        public bool SecondaryFlag
        {
            get
            {
                return secondaryFlag;
            }
        }

        public string Identifier
        {
            get
            {
                return identifier;
            }
        }

        /// <summary>
        /// Arguments are stored as given with no null or empty checks, so the string properties may
        /// return null.
        /// </summary>
        public LanguageInfoAttribute(string identifier, string primaryValue, string secondaryValue, bool primaryFlag, bool secondaryFlag)
        {
            this.identifier = identifier;
            this.primaryValue = primaryValue;
            this.secondaryValue = secondaryValue;
            this.primaryFlag = primaryFlag;
            this.secondaryFlag = secondaryFlag;
        }
    }
}
