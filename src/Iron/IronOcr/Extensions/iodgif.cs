/*
 * Stream-backed handler that converts incoming operations into writers and queues them on an
 * iodgkv context, then serialises that context through an iodgje writer. The constructor registers
 * the handler with its source and creates the first context. When nlegkw is set, yjounk finishes
 * the base, hands nlegkz to the context and swaps in a fresh context. Writers queued before that
 * call stay with the finished context. Three output methods require nlegkw and throw iodgfj
 * without it; warhnj has no such check.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodgif : iodgfk
	{
		private iodgkv context;

		protected iodgif(iodgfi source, Stream stream)
			: base(source, stream)
		{
			source.djbyeu(this);
			context = new iodgkv();
		}

		/// <summary>
		/// Nothing is converted while nlegky is set. Otherwise the context's converter turns the
		/// operation into writers, and null entries are skipped when queueing.
		/// </summary>
		public override bool yjounj(iodgfu operation)
		{
			if (nlegky)
			{
				return iodiil.agynah(1) != 0;
			}
			iodgia[] array = context.ritapw().umqnpy(operation);
			if (array.Length == 0)
			{
				return iodiil.agynah(1) != 0;
			}
			for (int num = iodiil.agynah(1); num < array.Length; num += iodiil.agynah(0))
			{
				if (array[num] != null)
				{
					context.ritapq(array[num]);
				}
			}
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Without nlegkw the call does nothing, so the current context and its queued writers are
		/// kept.
		/// </summary>
		public override void yjounk()
		{
			if (!nlegkw)
			{
				return;
			}
			base.yjounk();
			context.ritaqb(nlegkz);
			context = new iodgkv();
		}

		public iodgkx warhne()
		{
			return context.ritapu();
		}

		public static iodgif warhnf(iodgfi source, Stream stream)
		{
			return new iodgif(source, stream);
		}

		public void warhng(Stream output)
		{
			warhnh(output, null);
		}

		/// <summary>
		/// Any extras are registered on the writer in array order before the context is written. A
		/// null array skips that step.
		/// </summary>
		public void warhnh(Stream output, iodghz[] extras)
		{
			if (!nlegkw)
			{
				throw new iodgfj(iodiio.agynar("", 62684));
			}
			iodgje writer = new iodgje(nlegkv);
			if (extras != null)
			{
				for (int num = iodiil.agynah(1); num < extras.Length; num += iodiil.agynah(0))
				{
					writer.lbgela(extras[num]);
				}
			}
			writer.lbgels(output, context);
		}

		public void warhni(iodgfu item, FileStream file)
		{
			warhnj(item, file, null);
		}

		public void warhnj(iodgfu item, FileStream file, iodghz[] extras)
		{
			iodgje writer = new iodgje(nlegkv);
			if (extras != null)
			{
				for (int num = iodiil.agynah(1); num < extras.Length; num += iodiil.agynah(0))
				{
					writer.lbgela(extras[num]);
				}
			}
			writer.lbgelt(item, file, context);
		}

		public void warhnk(Stream output, iodgjc options)
		{
			warhnl(output, options, null);
		}

		public void warhnl(Stream output, iodgjc options, iodghz[] extras)
		{
			if (!nlegkw)
			{
				throw new iodgfj(iodiio.agynar("", 61198));
			}
			iodgje writer = new iodgje(nlegkv);
			if (extras != null)
			{
				for (int num = iodiil.agynah(1); num < extras.Length; num += iodiil.agynah(0))
				{
					writer.lbgela(extras[num]);
				}
			}
			writer.lbgelu(output, context, options);
		}

		public override bool yjounl()
		{
			// Queues a bare iodgij writer, the same type the converter picks for one of its
			// dictionary keys.
			context.ritapq(new iodgij(context));
			return iodiil.agynah(0) != 0;
		}

		public override void yjounm()
		{
			base.yjounm();
			context.ritapy();
		}

		public override void yjounn()
		{
			context.ritapt().rbpwav(null);
		}

		public override void yjouno()
		{
			context.ritapt().rbpwaw(null);
		}

		/// <summary>
		/// No-op override.
		/// </summary>
		public override void yjounp()
		{
		}

		public void warhnm(bool enabled)
		{
			context.ritaqa(enabled);
		}

		/// <summary>
		/// Each float is multiplied by the same iodiil.agynak lookup and truncated toward zero by
		/// the int cast. The fourth value goes to fvdawo and the first to fvdawp.
		/// </summary>
		public override bool yjouns(float first, float second, float third, float fourth)
		{
			context.ritapt().rbpwas().fvdawp((int)(first * iodiil.agynak(3)));
			context.ritapt().rbpwas().fvdawq((int)(second * iodiil.agynak(3)));
			context.ritapt().rbpwas().fvdawr((int)(third * iodiil.agynak(3)));
			context.ritapt().rbpwas().fvdawo((int)(fourth * iodiil.agynak(3)));
			return iodiil.agynah(0) != 0;
		}

		public override bool yjount(iodggq value)
		{
			context.ritapt().rbpwas().fvdawt(value);
			return iodiil.agynah(0) != 0;
		}

		public override iodgfs ypnghd
		{
			set
			{
				context.ritapt().rbpwav(value);
			}
		}

		public override iodgfs ypnghe
		{
			set
			{
				context.ritapt().rbpwaw(value);
			}
		}

		/// <summary>
		/// Assignments are ignored.
		/// </summary>
		public override int ypnghf
		{
			set
			{
			}
		}
	}
}
