/*
 * Exception type that carries only a message, with no extra data.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class ScanException : Exception
	{
		public ScanException(string message)
			: base(message)
		{
		}
	}
}
