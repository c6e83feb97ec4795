/*
 * Rebuilds an exception chain as plain Exception objects keeping only messages, recursing through
 * inner exceptions; null gives null.
 */
using System;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    static class OcrResultExtensions
    {
        public static Exception FlattenException(this Exception exception)
        {
            if (exception == null) return null;

            return new Exception(exception.Message, FlattenException(exception.InnerException));
        }
 
    }
}
