/*
 * Serialization callback that also receives an iodhsm error context.
 */
using System.Runtime.Serialization;

namespace IronOcr.Extensions
{
    internal delegate void SerializationErrorCallback(object o, StreamingContext context, iodhsm errorContext);
}
