/*
 * Holds a plain record of sixteen string fields and an integer set from bpeusp.vskuhm, and wraps
 * an archive opened from a stream, exposing a lazy, filtered sequence of its entries as bpetap
 * objects; disposing the wrapper disposes the archive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class bpetak
	{
		public string aseier;
		public string aseies;
		public string aseiet;
		public string aseieu;
		public string aseiev;
		public string aseiew;
		public string aseiex;
		public string aseiey;
		public string aseiez;
		public string aseifa;
		public string aseifb;
		public string aseifc;
		public string aseifd;
		public string aseife;
		public string aseiff;
		public string aseifg;
		public Int32 aseifh = bpeusp.vskuhm(0);
	}

	internal class bpetao : IDisposable
	{
		public bpetao(Stream stream, bpetan settings, bool leaveOpen)
		{
			archive = bpesqv.urhtpb(stream);
		}

		private bpesqv archive;

		public IEnumerable<bpetap> lsxxec
		{
			get
			{
				// An entry is kept when its ijjkus flag, read as 1 or 0, equals bpeusp.vskuhm(2);
				// the filter runs again on every enumeration.
				foreach (bpesrt entry in archive.Where(e => (e.ijjkus ? 1 : 0) == bpeusp.vskuhm(2)))
				{
					yield return new bpetap(entry);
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
