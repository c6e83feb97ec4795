/*
 * An IOException subclass with the three usual constructors, so any handler that catches
 * IOException also catches it.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class iodcxc : IOException
    {
        public iodcxc()
        {
        }

        public iodcxc(string message) : base(message)
        {
        }

        public iodcxc(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
