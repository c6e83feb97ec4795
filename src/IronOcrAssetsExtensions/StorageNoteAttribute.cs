/*
 * Data-free marker attribute for properties, fields and parameters, declared with Inherited set to
 * false.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited=false)]
    internal sealed class StorageNoteAttribute : Attribute
    {
        public StorageNoteAttribute()
        {
        }
    }
}
