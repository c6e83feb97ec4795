/*
 * Attaches a name, code, description and default and hidden flags to a field, allowing one
 * instance per field and letting it be inherited. The values are fixed when it is constructed and
 * exposed through read-only properties.
 */
using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Because AllowMultiple is false, code that reads this attribute can expect at most one
    /// instance per field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    internal class FieldMetadataAttribute : Attribute
    {
        private readonly string code;
        private readonly string description;
        private readonly bool isDefault;
        private readonly bool isHidden;
        private readonly string name;

        public string Code => code;

        public string Description => description;

        public bool IsDefault => isDefault;

        public bool IsHidden => isHidden;

        public string Name => name;

        public FieldMetadataAttribute(string name, string code, string description, bool isDefault, bool isHidden)
        {
            this.name = name;
            this.code = code;
            this.description = description;
            this.isDefault = isDefault;
            this.isHidden = isHidden;
        }
    }
}
