/*
 * Data-free marker attribute that may be applied several times to one method, property, field,
 * parameter or return value.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple=true)]
    internal sealed class ValueMarkerAttribute : Attribute
    {
        public ValueMarkerAttribute()
        {
        }
    }
}
