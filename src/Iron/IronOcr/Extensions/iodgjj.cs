/*
 * A serializable exception built with no arguments, a message, or an inner exception.
 */
using System;

namespace IronOcr.Extensions
{
	[Serializable]
	internal class iodgjj : Exception
	{
		public iodgjj()
		{
		}

		public iodgjj(string message)
			: base(message)
		{
		}

		public iodgjj(Exception innerException)
			: base(string.Empty, innerException)
		{
		}
	}
}
