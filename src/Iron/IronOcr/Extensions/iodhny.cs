/*
 * Holds one signature made of fixed-position segments, plus the names it maps to; dlfsrn compares
 * each segment's stored text with the ASCII decoding of the data at that segment's offset.
 */
using IronOcr.Extensions;
using System.Collections.Generic;
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class iodhny
	{
		public iodhny()
		{
			xlvdfw = new List<iodhob>(iodiil.agynah(8));
		}

		public List<string> xlvdfv
		{
			get;
			set;
		}

		public List<iodhob> xlvdfw
		{
			get;
			set;
		}

		public bool dlfsrn(byte[] awcg)
		{
			foreach (iodhob signature in xlvdfw)
			{
				// Data too short to hold a segment counts as a mismatch instead of throwing.
				if (awcg.Length < signature.vgonwr + signature.vgonwq)
				{
					return iodiil.agynah(1) != 0;
				}
				if (signature.vgonws != Encoding.ASCII.GetString(awcg, signature.vgonwr, signature.vgonwq))
				{
					return iodiil.agynah(1) != 0;
				}
			}
			return iodiil.agynah(0) != 0;
		}
	}
}
