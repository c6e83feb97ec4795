/*
 * Defines an empty attribute, usable at most once on a property or field.
 */
using System;

namespace IronOcr.Extensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class MemberMarkerAttribute : Attribute
    {
    }
}
