/*
 * Rebuilds an exception chain as plain Exception objects, keeping each message and the nesting
 * order; null ends the recursion.
 */
using System;

namespace Iron.Ocr.Extensions;

internal static class ExceptionExtensions
{
	public static Exception ToPlainException(this Exception exception)
	{
		if (exception == null)
		{
			return null;
		}
		return new Exception(exception.Message, exception.InnerException.ToPlainException());
	}
}
