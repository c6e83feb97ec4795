/*
 * Maps one source object to the iodgia writers that will emit it. A source that already implements
 * iodgia gets the stored context and is returned on its own. Any other source is dispatched on its
 * yteanw code, shifted by an iodiil lookup, to a writer built with the same context. A code that
 * matches no case adds nothing, so the caller receives an empty array.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed class iodgie
	{
		private readonly iodgkv context;

		public iodgie(iodgkv context)
		{
			this.context = context;
		}

		public iodgia[] umqnpy(iodgfu source)
		{
			ArrayList arrayList = new ArrayList();
			// The as-cast yields null for a non-iodgia source, which sends it on to the code
			// switch below.
			iodgia direct = source as iodgia;
			if (direct != null)
			{
				direct.xhomjx(context);
				iodgia[] array = new iodgia[iodiil.agynah(0)];
				array[iodiil.agynah(1)] = direct;
				return array;
			}
			// Several codes share a writer: codes 0 to 5 all use iodgkz, and codes 31, 33 and 34
			// all use iodgkk.
			switch (source.yteanw - iodiil.agynah(0))
			{
			case 9:
			{
				iodgfh dictionary = (iodgfh)source;
				// The checks run in order and the first key found decides the writer. A dictionary
				// for which jahkii is false, or one that holds none of the three keys, gets a
				// plain iodgii.
				if (!dictionary.jahkii())
				{
					arrayList.Add(new iodgii(context, (iodgfh)source));
				}
				else if (dictionary.qdxatp.ContainsKey(iodiio.agynar("", 62517)))
				{
					arrayList.Add(new iodgkk(context, dictionary.jahkif()));
				}
				else if (dictionary.qdxatp.ContainsKey(iodiio.agynar("", 59337)))
				{
					arrayList.Add(new iodgij(context));
				}
				else if (dictionary.qdxatp.ContainsKey(iodiio.agynar("", 61373)))
				{
					// Takes the first element of the object array stored under the key and casts
					// it to float. This throws if that element is not a boxed float. iodgin gets
					// no context from its constructor, so xhomjx sets it right after. A second
					// writer, built for a new iodgfh, follows it in the result.
					iodgin scaled = new iodgin((float)((object[])dictionary.qdxatp[iodiio.agynar("", 61373)])[iodiil.agynah(0)], iodiil.agynah(1));
					arrayList.Add(scaled);
					scaled.xhomjx(context);
					arrayList.Add(new iodgii(context, new iodgfh(iodiio.agynar("", 59599))));
				}
				else
				{
					arrayList.Add(new iodgii(context, (iodgfh)source));
				}
				break;
			}
			case 10:
				arrayList.Add(new iodgil(context, (iodggp)source));
				break;
			case 11:
				arrayList.Add(new iodgik(context, (iodggo)source));
				break;
			case 16:
				arrayList.Add(new iodgko(context, (iodgfa)source));
				break;
			case 28:
				arrayList.Add(new iodgig(context, (iodgfb)source));
				break;
			case 31:
			case 33:
			case 34:
				arrayList.Add(new iodgkk(context, (iodgfx)source));
				break;
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				arrayList.Add(new iodgkz(context, (iodggm)source));
				break;
			case 13:
				arrayList.Add(new iodgkd(context, (iodggi)source));
				break;
			case 14:
				arrayList.Add(new iodgke(context, (iodggj)source));
				break;
			case 12:
				arrayList.Add(new iodgim(context, (iodggu)source));
				break;
			case 15:
				arrayList.Add(new iodgih(context, (iodgff)source));
				break;
			case 21:
				// If the source is not an iodggy, the cast throws InvalidCastException. The writer
				// is then built from npwwmq on the source viewed as iodggw. If that cast fails
				// too, the exception propagates.
				try
				{
					arrayList.Add(new iodgit(context, (iodggy)source));
				}
				catch (InvalidCastException)
				{
					arrayList.Add(new iodgit(context, ((iodggw)source).npwwmq()));
				}
				break;
			case 22:
				try
				{
					arrayList.Add(new iodgit(context, (iodgpz)source));
				}
				catch (InvalidCastException)
				{
					arrayList.Add(new iodgit(context, ((iodggw)source).npwwmq()));
				}
				break;
			}
			return (iodgia[])arrayList.ToArray(typeof(iodgia));
		}
	}
}
