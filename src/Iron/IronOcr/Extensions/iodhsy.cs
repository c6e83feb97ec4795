/*
 * Callback receiving an object and its serialization StreamingContext.
 */
using System.Runtime.Serialization;

namespace IronOcr.Extensions
{
    internal delegate void SerializationCallback(object o, StreamingContext context);
}
