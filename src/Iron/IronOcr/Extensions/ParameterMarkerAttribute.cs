/*
 * Defines an attribute that carries no data and may be placed only on parameters.
 */
using System;

namespace IronOcr.Extensions {
    [AttributeUsage(AttributeTargets.Parameter)] sealed class ParameterMarkerAttribute : Attribute {
    }
}
