/*
 * Writes one key/value entry to a stream as an opening marker, a key chosen by the entry's kind, a
 * separator, the value and a closing marker. The constructor copies the kind and value from an
 * iodggm. When written, the value is either re-rendered as a date or passed to the owner's ritapr
 * writer.
 */
using System;
using System.IO;
namespace IronOcr.Extensions
{
	internal sealed class iodgkz : iodgid
	{
		public iodgkz(iodgkv owner, iodggm entry) : base(owner)
		{
			this.entryKind = entry.yteanw;
			this.entryValue = entry.ihxjtv;
		}

		/// <summary>
		/// Re-renders a date string in one fixed format. Any parse failure, including null or empty
		/// text, falls back to the current local time instead of throwing, so the output can
		/// silently differ from the input.
		/// </summary>
		private string FormatDate(string text)
		{
			DateTime date;
			try
			{
				date = DateTime.Parse(text);
			}
			catch
			{
				date = DateTime.Now;
			}
			return date.ToString(iodiio.agynar("", 59502));
		}

		public override void xrmycy(Stream output)
		{
			output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
			// The kind is offset by agynah(0) before it is matched. Offsets that match no case
			// write defaultKey, the same key that case 3 writes.
			switch (this.entryKind - iodiil.agynah(0))
			{
			case 0:
				output.Write(key0, iodiil.agynah(1), key0.Length);
				break;
			case 1:
				output.Write(key1, iodiil.agynah(1), key1.Length);
				break;
			case 2:
				output.Write(key2, iodiil.agynah(1), key2.Length);
				break;
			case 3:
				output.Write(defaultKey, iodiil.agynah(1), defaultKey.Length);
				break;
			case 4:
				output.Write(key4, iodiil.agynah(1), key4.Length);
				break;
			case 5:
				output.Write(key5, iodiil.agynah(1), key5.Length);
				break;
			default:
				output.Write(defaultKey, iodiil.agynah(1), defaultKey.Length);
				break;
			}
			output.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
			// Only the kind equal to agynah(7) gets date formatting. Every other kind goes through
			// the owner's ritapr, with both flags taken from agynah(1) != 0.
			if (this.entryKind == iodiil.agynah(7))
			{
				byte[] bytes = iodgfk.bdjutg(this.FormatDate(this.entryValue));
				output.Write(bytes, iodiil.agynah(1), bytes.Length);
			}
			else
			{
				this.irxjpl.ritapr(output, this.entryValue, iodiil.agynah(1) != 0, iodiil.agynah(1) != 0);
			}
			output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
		}

		private static readonly byte[] defaultKey = iodgfk.bdjutg(iodiio.agynar("", 62346));

		private static readonly byte[] key5 = iodgfk.bdjutg(iodiio.agynar("", 63730));

		private static readonly byte[] key2 = iodgfk.bdjutg(iodiio.agynar("", 61924));

		private static readonly byte[] key4 = iodgfk.bdjutg(iodiio.agynar("", 60548));

		private static readonly byte[] key1 = iodgfk.bdjutg(iodiio.agynar("", 63702));

		private static readonly byte[] key0 = iodgfk.bdjutg(iodiio.agynar("", 62429));

		private readonly string entryValue = string.Empty;

		private readonly int entryKind = -1;
	}
}
