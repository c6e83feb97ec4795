/*
 * Attribute for classes that names an extension type, either directly as a Type or as a type name
 * that is resolved on every ExtensionType read. Equals compares the resolved types.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    [AttributeUsage(global::System.AttributeTargets.Class)]
    internal sealed class QueryExtension : Attribute
    {
        public Type ExtensionType
        {
            get
            {
                // A stored Type takes priority. A name is looked up with Type.GetType, which
                // yields null when the name cannot be resolved, and the lookup result is never
                // cached.
                if (this.extensionTypeProp == null && this.extensionTypeName != null)
                    return Type.GetType(this.extensionTypeName);

                return this.extensionTypeProp;
            }
        }

        private Type extensionTypeProp;
        public Type ExtensionTypeAsProp => this.extensionTypeProp;

        private string extensionTypeName;
        public string ExtensionTypeNameAsProp => this.extensionTypeName;

        public QueryExtension() { }
        public QueryExtension(Type extension)
        {
            this.extensionTypeProp = extension;
        }

        public QueryExtension(string extensionName)
        {
            this.extensionTypeName = extensionName;
        }

        public override bool Equals(object obj)
        {
            var other = obj as QueryExtension;

            Type extensionType = this.ExtensionType;

            if (other == null)
                return false;

            var otherType = other.ExtensionType;

            // Two attributes with no resolvable type, such as two built with the parameterless
            // constructor, count as equal.
            if (otherType == null && extensionType == null)
                return true;

            if (otherType == null || extensionType == null)
                return false;

            if (otherType.Equals(this.ExtensionType))
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
