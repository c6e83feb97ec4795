/*
 * Three schema id modes with None as 0; marked Obsolete, so any use triggers a compiler warning.
 */
using System;

namespace IronOcr.Extensions
{
    [Obsolete("JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
    internal enum UndefinedSchemaIdHandling
    {
        None = 0,
        UseTypeName = 1,
        UseAssemblyQualifiedName = 2,
    }
}
