/*
 * Two-way mapping between a Type and its assembly and type name strings.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface ISerializationBinder
    {
        Type BindToType(string assemblyName, string typeName);
        void BindToName(Type serializedType, out string assemblyName, out string typeName);
    }
}
