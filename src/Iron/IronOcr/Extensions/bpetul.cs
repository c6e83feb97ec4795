/*
 * Parses a byte buffer into a bpetqb value and up to four strings. After moving to one fixed
 * position it reads a short tag and maps it to bpetqb, then moves to a second position to read a
 * count of entries. Each entry's id picks which string property gets text. That text is found
 * through an offset/length pair: the reader jumps to the offset, reads a type tag that picks
 * prefixed or raw decoding, then returns so the entry loop continues in sequence.
 */
using System;
namespace IronOcr.Extensions
{
	internal sealed class bpetul
	{
		/// <summary>
		/// Replaced on every rsxgds call; all private readers use it, so they only work after
		/// rsxgds assigns it.
		/// </summary>
		private bpetun reader;

		private bpetqb script;

		private string firstText;

		private string secondText;

		private string thirdText;

		private string fourthText;

		public bpetqb upplpb
		{
			get
			{
				return script;
			}
			private set
			{
				script = value;
			}
		}

		public string upplpc
		{
			get
			{
				return firstText;
			}
			private set
			{
				firstText = value;
			}
		}

		public string upplpd
		{
			get
			{
				return secondText;
			}
			private set
			{
				secondText = value;
			}
		}

		public string upplpe
		{
			get
			{
				return thirdText;
			}
			private set
			{
				thirdText = value;
			}
		}

		public string upplpf
		{
			get
			{
				return fourthText;
			}
			private set
			{
				fourthText = value;
			}
		}

		/// <summary>
		/// Null or short input returns with every property unchanged. If ParseScript throws, the
		/// exception leaves this method and ReadEntries never runs.
		/// </summary>
		public void rsxgds(byte[] data)
		{
			if (data == null || data.Length < bpeusp.vskuhm(8))
			{
				return;
			}
			reader = new bpetun(data);
			ReadHeader();
			ReadEntries();
		}

		/// <summary>
		/// A null or unmatched name throws NotSupportedException carrying the name.
		/// </summary>
		private static bpetqb ParseScript(string name)
		{
			if (name != null)
			{
				if (name == bpeuss.vskuhw("", 63460))
				{
					return (bpetqb)bpeusp.vskuhm(0);
				}
				if (name == bpeuss.vskuhw("", 63269))
				{
					return (bpetqb)bpeusp.vskuhm(3);
				}
				if (name == bpeuss.vskuhw("", 61151))
				{
					return (bpetqb)bpeusp.vskuhm(4);
				}
				if (name == bpeuss.vskuhw("", 63308))
				{
					return (bpetqb)bpeusp.vskuhm(17);
				}
				if (name == bpeuss.vskuhw("", 57445))
				{
					return (bpetqb)bpeusp.vskuhm(21);
				}
				if (name == bpeuss.vskuhw("", 57589))
				{
					return (bpetqb)bpeusp.vskuhm(7);
				}
				if (name == bpeuss.vskuhw("", 59856))
				{
					return (bpetqb)bpeusp.vskuhm(46);
				}
				if (name == bpeuss.vskuhw("", 59079))
				{
					return (bpetqb)bpeusp.vskuhm(92);
				}
				if (name == bpeuss.vskuhw("", 63004))
				{
					return (bpetqb)bpeusp.vskuhm(102);
				}
				if (name == bpeuss.vskuhw("", 60369))
				{
					return (bpetqb)bpeusp.vskuhm(82);
				}
				if (name == bpeuss.vskuhw("", 61346))
				{
					return (bpetqb)bpeusp.vskuhm(88);
				}
			}
			throw new NotSupportedException(name);
		}

		private void ReadHeader()
		{
			reader.nmjopa((uint)bpeusp.vskuhm(12));
			// The new char array holds only '\0' elements, so trailing null padding is trimmed, or
			// white space if the array is empty.
			string tag = reader.nmjopl((uint)bpeusp.vskuhm(5)).TrimEnd(new char[bpeusp.vskuhm(2)]);
			upplpb = ParseScript(tag);
		}

		private void ReadEntries()
		{
			// If this move fails, the four text properties keep their previous values.
			if (!reader.nmjopa((uint)bpeusp.vskuhm(19)))
			{
				return;
			}
			// A null count makes the loop's HasValue check fail at once, so no entries are read.
			Nullable<uint> count = reader.nmjopg();
			for (int index = bpeusp.vskuhm(2); count.HasValue && index < count.Value; index += bpeusp.vskuhm(0))
			{
				Nullable<uint> id = reader.nmjopg();
				if (!id.HasValue)
				{
					// Unreadable ids get the same fixed skip as unknown ids.
					reader.nmjopb((uint)bpeusp.vskuhm(17));
					continue;
				}
				// A repeated id overwrites the earlier text for that property.
				int kind = (int)id.Value;
				if (kind == bpeusp.vskuhm(2980))
				{
					upplpd = ReadEntryText();
				}
				else if (kind == bpeusp.vskuhm(2981))
				{
					upplpc = ReadEntryText();
				}
				else if (kind == bpeusp.vskuhm(2982))
				{
					upplpf = ReadEntryText();
				}
				else if (kind == bpeusp.vskuhm(2983))
				{
					upplpe = ReadEntryText();
				}
				else
				{
					reader.nmjopb((uint)bpeusp.vskuhm(17));
				}
			}
		}

		/// <summary>
		/// The position is saved before the jump and restored after reading, so the loop reads the
		/// next entry right after this offset/length pair.
		/// </summary>
		private string ReadEntryText()
		{
			Nullable<uint> offset = reader.nmjopg();
			Nullable<uint> length = reader.nmjopg();
			if (!offset.HasValue || !length.HasValue)
			{
				return null;
			}
			uint position = reader.hoausn;
			if (!reader.nmjopa(offset.Value))
			{
				return null;
			}
			string result = ReadTypedText(length.Value);
			reader.nmjopa(position);
			return result;
		}

		private string ReadTypedText(uint length)
		{
			// The type tag alone picks the decoding, and only the raw form uses the entry's
			// length.
			string type = reader.nmjopl((uint)bpeusp.vskuhm(5));
			if (type == null)
			{
				return null;
			}
			if (type == bpeuss.vskuhw("", 60712))
			{
				return ReadPrefixedText();
			}
			if (type == bpeuss.vskuhw("", 59172))
			{
				return ReadRawText(length);
			}
			return null;
		}

		private string ReadPrefixedText()
		{
			// This form ignores the entry's length and uses the one stored after the skipped
			// bytes.
			if (!reader.nmjopb((uint)bpeusp.vskuhm(5)))
			{
				return null;
			}
			Nullable<uint> length = reader.nmjopg();
			if (!length.HasValue)
			{
				return null;
			}
			return reader.nmjopl(length.Value);
		}

		private string ReadRawText(uint length)
		{
			if (!reader.nmjopb((uint)bpeusp.vskuhm(5)))
			{
				return null;
			}
			return reader.nmjopl(length);
		}
	}
}
