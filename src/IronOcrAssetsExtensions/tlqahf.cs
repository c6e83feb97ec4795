/*
 * Keeps one grid position and an array of byte channel values, and can be bound to a tlqabh
 * collection. Once bound, every accepted write through the indexer, lsjlwi or lsjlwj sends the
 * position and the whole array back through collection.sdjuju. lsjlwl builds a tlqaao from the
 * channels. It can first drop one channel that the collection points to, then picks how many
 * arguments to pass from the array length and from two collection lookups. Bound instances come
 * from Create, and the public constructors make unbound ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
	internal sealed partial class tlqahf : tlqaoh<byte>, IEquatable<tlqaoh<byte>>
	{
		/// <summary>
		/// Null for instances from the public constructors, so their writes are not passed on and
		/// the channel lookups in lsjlwl fall back to fixed tlqbmv values.
		/// </summary>
		private tlqabh collection;
		private byte[] values;
		private int positionX;
		private int positionY;

		public tlqahf(int x, int y, byte[] value)
		{
			tlqaia.ghalei("value", value);
			ValidateChannelCount(value.Length);
			// Sets the position and the channel array; Create depends on the same call because the
			// private constructor leaves both unset.
			ktxsne(x, y, value);
		}

		public tlqahf(int x, int y, int channels)
		{
			ValidateChannelCount(channels);
			ktxsne(x, y, new byte[channels]);
		}

		/// <summary>
		/// Leaves the values and the position unset; only Create uses this constructor, and it
		/// calls ktxsne right after, before any channel access.
		/// </summary>
		private tlqahf(tlqabh collection)
		{
			this.collection = collection;
		}

		public int epxnjn => values.Length;

		public int epxnjo
		{
			get
			{
				return positionX;
			}
			private set
			{
				positionX = value;
			}
		}

		public int epxnjp
		{
			get
			{
				return positionY;
			}
			private set
			{
				positionY = value;
			}
		}

		public byte this[int channel]
		{
			get
			{
				return lsjlwh(channel);
			}
			set
			{
				lsjlwi(channel, value);
			}
		}

		public override bool Equals(object obj)
		{
			if ((object)this == obj)
			{
				return tlqbmv.cxgscu(0) != 0;
			}
			// Any object that is not a tlqahf is passed on as null.
			return Equals(other: obj as tlqahf);
		}

		public bool Equals(tlqaoh<byte> other)
		{
			if (other == null)
			{
				return tlqbmv.cxgscu(1) != 0;
			}
			if ((object)this == (object)other)
			{
				return tlqbmv.cxgscu(0) != 0;
			}
			// Only the channel count and the bytes are compared; positions are ignored.
			if (epxnjn != other.epxnjn)
			{
				return tlqbmv.cxgscu(1) != 0;
			}
			byte[] array = other.lsjlwk();
			for (int num = tlqbmv.cxgscu(1); num < values.Length; num += tlqbmv.cxgscu(0))
			{
				if (values[num] != array[num])
				{
					return tlqbmv.cxgscu(1) != 0;
				}
			}
			return tlqbmv.cxgscu(0) != 0;
		}

		public byte lsjlwh(int ort)
		{
			// Out-of-range channel indexes return a fixed byte from tlqbmv instead of throwing.
			if (ort < tlqbmv.cxgscu(1) || ort >= values.Length)
			{
				return (byte)tlqbmv.cxgscu(1);
			}
			return values[ort];
		}

		public override int GetHashCode()
		{
			return values.GetHashCode();
		}

		public void lsjlwi(int orv, byte a)
		{
			// Out-of-range writes are dropped without notice, and nothing reaches the collection.
			if (orv < tlqbmv.cxgscu(1) || orv >= values.Length)
			{
				return;
			}
			values[orv] = a;
			NotifyCollection();
		}

		public void lsjlwj(byte[] orx)
		{
			// A null array or one of a different length is ignored, and the values stay untouched.
			if (orx == null || orx.Length != values.Length)
			{
				return;
			}
			Array.Copy(orx, tlqbmv.cxgscu(1), values, tlqbmv.cxgscu(1), values.Length);
			NotifyCollection();
		}

		public byte[] lsjlwk()
		{
			// Returns the live backing array; writing into it skips NotifyCollection.
			return values;
		}

		public tlqajr<byte> lsjlwl()
		{
			// This can be one entry shorter than values when the collection reports a channel to
			// drop.
			byte[] array = GetColorValues();
			if (array.Length == 0)
			{
				return null;
			}
			if (array.Length == tlqbmv.cxgscu(0))
			{
				return new tlqaao(array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(1)]);
			}
			if (array.Length == tlqbmv.cxgscu(20))
			{
				return new tlqaao(array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(0)]);
			}
			// Each flag comes from whether the collection's sdjujv lookup returns -1 for a channel
			// kind, or from a fixed tlqbmv value when no collection is bound.
			bool hasFourthChannel = (collection == null
				? tlqbmv.cxgscu(1)
				: ((collection.sdjujv((tlqall)tlqbmv.cxgscu(5)) == -1 ? 1 : 0) == tlqbmv.cxgscu(1) ? 1 : 0)) != 0;
			bool hasFifthChannel = (collection == null
				? tlqbmv.cxgscu(1)
				: ((collection.sdjujv((tlqall)tlqbmv.cxgscu(18)) == -1 ? 1 : 0) == tlqbmv.cxgscu(1) ? 1 : 0)) != 0;
			if (!hasFourthChannel)
			{
				if (array.Length != tlqbmv.cxgscu(5) && hasFifthChannel)
				{
					return new tlqaao(array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(0)], array[tlqbmv.cxgscu(20)], array[tlqbmv.cxgscu(5)]);
				}
				return new tlqaao(array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(0)], array[tlqbmv.cxgscu(20)]);
			}
			if (array.Length != tlqbmv.cxgscu(18) && hasFifthChannel)
			{
				return new tlqaao(array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(0)], array[tlqbmv.cxgscu(20)], array[tlqbmv.cxgscu(5)], array[tlqbmv.cxgscu(18)]);
			}
			// The last argument comes from tlqabi.qkpalw because the array supplies no entry for
			// it here.
			return new tlqaao(array[tlqbmv.cxgscu(1)], array[tlqbmv.cxgscu(0)], array[tlqbmv.cxgscu(20)], array[tlqbmv.cxgscu(5)], tlqabi.qkpalw);
		}

		internal static tlqahf Create(tlqabh collection, int x, int y, byte[] value)
		{
			tlqahf pixel = new tlqahf(collection);
			pixel.ktxsne(x, y, value);
			return pixel;
		}

		private static void ValidateChannelCount(int channels)
		{
			// Passes the name "channels" and the out-of-bounds test, whose limits come from
			// tlqbmv, to tlqaia.ghalej.
			tlqaia.ghalej("channels", (channels < tlqbmv.cxgscu(0) ? tlqbmv.cxgscu(0) : (channels > tlqbmv.cxgscu(32) ? 1 : 0)) != 0, "format");
		}

		private byte[] GetColorValues()
		{
			if (collection == null)
			{
				return values;
			}
			int num = collection.sdjujv((tlqall)tlqbmv.cxgscu(32));
			if (num == -1)
			{
				return values;
			}
			// The removal works on a copy, so the stored channels stay intact.
			List<byte> list = new List<byte>((IEnumerable<byte>)values);
			list.RemoveAt(num);
			return list.ToArray();
		}

		private void NotifyCollection()
		{
			if (collection != null)
			{
				// Sends the position and the whole array, so the collection sees every accepted
				// write.
				collection.sdjuju(epxnjo, epxnjp, values);
			}
		}
	}
}
