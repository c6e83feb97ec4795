/*
 * Parameter attribute holding one boolean that is fixed at construction and read through Value;
 * allowed at most once per parameter.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple=false)]
    internal sealed class ParameterFlagAttribute : Attribute
    {
        private readonly bool value;

        public ParameterFlagAttribute(bool value)
        {
            this.value = value;
        }

        public bool Value
        {
            get
            {
                return this.value;
            }
        }
    }
}
