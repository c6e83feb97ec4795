/*
 * Parameter attribute holding one boolean set at construction and read through Enabled; not
 * inherited, and the AttributeUsage default disallows repeating it.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Parameter, Inherited=false)]
    internal sealed class ParameterOptionAttribute : Attribute
    {
        private readonly bool enabled;

        public ParameterOptionAttribute(bool enabled)
        {
            this.enabled = enabled;
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
        }
    }
}
