/*
 * Class or interface attribute, allowed once per type, deriving from tlqatk. The parameterless and
 * string constructors leave IsEnabled false, and the string one passes its value to the base; the
 * bool constructor sets IsEnabled, which stays settable afterwards.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple=false)]
    internal sealed class TypeUsageAttribute : tlqatk
    {
        private bool isEnabled;

        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }

        public TypeUsageAttribute()
        {
        }

        public TypeUsageAttribute(bool isEnabled) : this()
        {
            this.isEnabled = isEnabled;
        }

        public TypeUsageAttribute(string value) : base(value)
        {
        }
    }
}
