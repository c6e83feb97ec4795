/*
 * Starts the iodftf check chain with a fixed seed and turns any exception it raises into a
 * licensing exception whose text includes the original error.
 */
using System;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodfte<T> where T : iodftd, new()
	{
		public static bool irlghf(string value, string name, Assembly assembly, out string message)
		{
			message = "";
			try
			{
				return iodftf<T>.ufeoyk((ulong)iodiil.agynah(3014), value, name, assembly, out message);
			}
			catch (Exception ex)
			{
				// Because message is passed by reference, it still holds whatever ufeoyk wrote
				// before throwing; otherwise it holds the empty string set above.
				EvtaLiaware.Licenses.Exceptions.LicensingException.Throw((message + iodiio.agynar("Test your code thoroughly with <br/>IronOCR.Installation.LicenseWatermark", 57919) + ex.Message).Trim());
				// Runs only if Throw returns normally, so the catch block still ends in an
				// exception.
				throw new Exception(iodiio.agynar("", 58385));
			}
		}
	}
}
