/*
 * Handler taking a sender and an iodhup; marked Obsolete, so every use warns at compile time.
 */
using System;

namespace IronOcr.Extensions
{
    [Obsolete("JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
    internal delegate void ValidationEventHandler(object sender, iodhup e);
}
