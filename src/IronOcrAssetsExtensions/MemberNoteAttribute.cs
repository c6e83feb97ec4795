/*
 * Data-free marker attribute for properties, fields, parameters and return values, declared with
 * Inherited set to false.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited=false)]
    internal sealed class MemberNoteAttribute : Attribute
    {
        public MemberNoteAttribute()
        {
        }
    }
}
