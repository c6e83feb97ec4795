/*
 * Collects iodgkz entries and writes them as one enclosed block: an opening marker, a header and
 * the entries in the order they were added. Then come an optional extra block supplied by the
 * owner, the closing marker and a final call to the owner's ritapz.
 */
using System.Collections;
using System.IO;
namespace IronOcr.Extensions
{
	internal sealed class iodgla : iodgid
	{
		public iodgla(iodgkv owner) : base(owner)
		{
			this.entries = new ArrayList();
		}

		public void ldxlbt(iodgkz entry)
		{
			this.entries.Add(entry);
		}

		public override void xrmycy(Stream output)
		{
			output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
			output.Write(headerBytes, iodiil.agynah(1), headerBytes.Length);
			// Both the start index and the step come from agynah, so those values decide which
			// entries are written.
			for (int i = iodiil.agynah(1); i < this.entries.Count; i += iodiil.agynah(0))
			{
				((iodgkz)this.entries[i]).xrmycy(output);
			}
			// The extra block is written only when the owner's ritapu().amcuxf() is true. It
			// closes with its own irxjph, ahead of the outer closing marker.
			if (this.irxjpl.ritapu().amcuxf())
			{
				output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
				byte[] buffer = this.irxjpl.ritapu().amcuwy();
				output.Write(buffer, iodiil.agynah(1), buffer.Length);
				output.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
				output.Write(tailBytes, iodiil.agynah(1), tailBytes.Length);
				output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
			}
			output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
			this.irxjpl.ritapz(output);
		}

		private static readonly byte[] headerBytes = iodgfk.bdjutg(iodiio.agynar("‌‎‭‬‭‪‌‏‮‬‮‭‮‍‪‌‏‪‏‮‬‍‍‬‭‪‭‭‮‭‮‭‏‎‏‏‭‮‬‬‮‮‬", 60861));

		private readonly ArrayList entries;

		private static readonly byte[] tailBytes = iodgfk.bdjutg(iodiio.agynar("‌‎‭‬‭‪‌‏‮‬‮‭‮‍‪‌‏‪‏‮‬‍‍‬‭‪‭‭‮‭‮‭‏‎‏‏‭‮‬‬‮‮‬", 60313));
	}
}
