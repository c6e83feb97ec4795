/*
 * Trace sink reporting its TraceLevel filter and accepting level, message and exception.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface ITraceWriter
    {
        System.Diagnostics.TraceLevel LevelFilter { get; }
        void Trace(System.Diagnostics.TraceLevel level, string message, Exception ex);
    }
}
