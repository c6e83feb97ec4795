/*
 * IOException subclass offering the three usual constructors: none, message only, or message plus
 * inner exception.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class bpesld : System.IO.IOException
    {
        public bpesld()
        {
        }
        public bpesld(string message) : base(message)
        {
        }
        public bpesld(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
