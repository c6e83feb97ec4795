/*
 * Declares an empty marker attribute that may be applied only to parameters.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    [AttributeUsage(AttributeTargets.Parameter)]
    internal sealed class NETParamArrayAttribute : Attribute { }
}
