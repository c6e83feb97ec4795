/*
 * Opens an archive from the given stream and lazily wraps its entries as iodfsy objects. Disposing
 * the wrapper releases the archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IronOcr.Extensions
{
    internal class iodfsx : IDisposable
	{
		private iodfmr archive;
		public iodfsx(Stream stream, iodfsw mode, bool option)
		{
			archive = iodfmr.fdocnc(stream);
		}
		public IEnumerable<iodfsy> yuuvyf
		{
			get
			{
				// The filter runs again on every enumeration. It keeps entries whose iusiex flag,
				// read as 0 or 1, equals iodiil.agynah(1).
				foreach (iodfnp entry in archive.Where(item => (item.iusiex ? 1 : 0) == iodiil.agynah(1)))
				{
					yield return new iodfsy(entry);
				}
			}
		}
		void IDisposable.Dispose()
		{
			archive.Dispose();
			archive = null;
		}
	}
	
}
