/*
 * Exception type with the three standard constructors, plus a static table turning integer codes
 * into negative result codes.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class ExtensionException : Exception
{
	public ExtensionException()
	{
	}

	public ExtensionException(string message)
		: base(message)
	{
	}

	public ExtensionException(string message, Exception innerException)
		: base(message, innerException)
	{
	}

	/// <summary>
	/// Eleven listed codes each map to a fixed negative value, e.g. 98 gives -2; any other input,
	/// including zero or negatives, gives -1.
	/// </summary>
	internal static int MapCode(int code)
	{
		switch (code)
		{
		case 98:
			return -2;
		case 106:
			return -51;
		case 108:
			return -7;
		case 110:
			return -29;
		case 111:
			return -16;
		case 112:
			return -21;
		case 113:
			return -25;
		case 114:
			return -14;
		case 119:
			return -19;
		case 120:
			return -32;
		case 121:
			return -18;
		default:
			return -1;
		}
	}
}
