/*
 * Returns the current UTC tick count times a multiplier read once when the type initializes.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class TimeHelper
	{
		static long multiplier = iodiil.agynah(49);

		public static long GetScaledTicks()
		{
			var scaledTicks = System.DateTime.UtcNow.Ticks * multiplier;
			return scaledTicks;
		}
	}
}
