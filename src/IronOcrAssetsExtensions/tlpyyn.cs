/*
 * Converts key records to and from bytes, generates key pairs, and signs and verifies data using
 * key material held in the settings object. A record holds two strings: serialization writes a
 * short type tag, then the first string and, when present, the second, each as a length-prefixed
 * encoded byte array. Deserialization reads the tag back and replaces the current settings with
 * the ones that tag selects, so later signing and verification use them. Signing feeds a
 * repeatable byte source seeded from the settings into the signer, and verification rebuilds the
 * public key from a string.
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlpyyn
	{
		/// <summary>
		/// Random source used only when generating a new key pair.
		/// </summary>
		private tlpzcd random;

		private tlpyta settings;

		public tlpyta uayvqv
		{
			get
			{
				return settings;
			}
		}

		public tlpyyn(tlpyta uj)
		{
			random = new tlpzcd();
			settings = uj;
		}

		public byte[] mewxap(tlpyym uk)
		{
			MemoryStream stream = new MemoryStream();
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				writer.Write((short)settings.vuwudg);
				tlpyyq encoding = new tlpyyq();
				byte[] first = encoding.vcuwjj(uk.vdukiu);
				writer.Write(first.Length);
				writer.Write(first);
				// A null or empty second string is left out of the output entirely, with no length
				// prefix.
				if (!string.IsNullOrEmpty(uk.vdukiv))
				{
					byte[] second = encoding.vcuwjj(uk.vdukiv);
					writer.Write(second.Length);
					writer.Write(second);
				}
			}
			return stream.ToArray();
		}

		public tlpyym mewxap(byte[] ul)
		{
			tlpyym record = default(tlpyym);
			MemoryStream stream = new MemoryStream(ul);
			using (BinaryReader reader = new BinaryReader(stream))
			{
				tlpyth type = (tlpyth)reader.ReadInt16();
				// This replaces the instance's settings, so a later sign or verify call on this
				// object uses the keys chosen by the tag in the data.
				settings = tlpytb.hvvqat(type);
				tlpyyq encoding = new tlpyyq();
				int firstLength = reader.ReadInt32();
				byte[] first = new byte[firstLength];
				reader.Read(first, 0, firstLength);
				record.vdukiu = encoding.vcuwjk(first);
				// The second field exists only if bytes remain after the first, which matches the
				// serializer leaving out an empty second string.
				if (stream.Position < ul.Length)
				{
					int secondLength = reader.ReadInt32();
					byte[] second = new byte[secondLength];
					reader.Read(second, 0, secondLength);
					record.vdukiv = encoding.vcuwjk(second);
				}
			}
			return record;
		}

		public tlpyym mewxap()
		{
			tlpzdx generator = new tlpzdx();
			tlpzdp parameters = new tlpzdp(settings.vuwudj, random);
			generator.ksngnn(parameters);
			tlpzcf keyPair = generator.ksngno();
			tlpyym keys = default(tlpyym);
			tlpyyq encoding = new tlpyyq();
			tlpzdr privateKey = (tlpzdr)keyPair.axtqqv;
			// The private key goes in the second field and the public key in the first, the same
			// order the serializer writes.
			keys.vdukiv = encoding.vcuwjk(privateKey.oerawv.pojhqh());
			tlpzds publicKey = (tlpzds)keyPair.axtqqu;
			keys.vdukiu = encoding.vcuwjk(publicKey.mapysf.ubinmg());
			return keys;
		}

		public byte[] mewxap(string um, byte[] a)
		{
			if (um == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57494), tlqbmv.cxgscu(161)));
			}
			if (um.Length == 0)
			{
				throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 57494), tlqbmv.cxgscu(161)));
			}
			tlpyyq encoding = new tlpyyq();
			byte[][] seed = new byte[1][];
			seed[0] = settings.vuwudh;
			// The byte source replays the same bytes from the settings on every call, so the same
			// key and data always give the same signature.
			tlpzcd fixedRandom = tlpyyo.rybmqg(seed);
			tlpzdr privateKey = new tlpzdr(new tlpzab(encoding.vcuwjj(um)), settings.vuwudj);
			tlpzdn signingParameters = new tlpzdn(privateKey, fixedRandom);
			tlpzde signer = new tlpzde();
			signer.vdncch(true, signingParameters);
			tlpzeg digest = new tlpzeg();
			digest.vuqpem(a, 0, a.Length);
			byte[] hash = new byte[tlqbmv.cxgscu(25)];
			digest.xwsoxz(hash, 0);
			tlpzab[] signature = signer.vdncci(hash);
			// The first signature part must equal the value stored in the settings. Only the
			// second part is returned, because verification takes the first part from the settings
			// instead.
			if (encoding.vcuwjk(signature[0].pojhqh()) != settings.vuwudk)
			{
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 60783), tlqbmv.cxgscu(313)));
			}
			return signature[1].pojhqh();
		}

		public bool mewxap(string un, byte[] a, byte[] b)
		{
			if (un == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61996), tlqbmv.cxgscu(1117)));
			}
			if (un.Length == 0)
			{
				throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 61996), tlqbmv.cxgscu(1117)));
			}
			if (a == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 63523), tlqbmv.cxgscu(1118)));
			}
			if (b == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61191), tlqbmv.cxgscu(1119)));
			}
			tlpyyq encoding = new tlpyyq();
			// The public key is derived from the settings value combined with the decoded string.
			tlpzds publicKey = new tlpzds(settings.vuwudi.xwmktl(encoding.vcuwjj(un)), settings.vuwudj);
			tlpzde verifier = new tlpzde();
			verifier.vdncch(false, publicKey);
			tlpzeg digest = new tlpzeg();
			digest.vuqpem(a, 0, a.Length);
			byte[] hash = new byte[tlqbmv.cxgscu(25)];
			digest.xwsoxz(hash, 0);
			// The stored first part is paired with the caller's bytes to rebuild the full
			// signature before it is checked.
			return verifier.vdnccj(hash, new tlpzab(encoding.vcuwjj(settings.vuwudk)), new tlpzab(b));
		}
	}

	internal sealed class tlpyyo : tlpzcd
	{
		private byte[] data;

		/// <summary>
		/// Each read continues from this offset and it never resets. A read past the end of the
		/// data makes Array.Copy throw.
		/// </summary>
		private int position;

		private tlpyyo(byte[] uo)
		{
			data = uo;
		}

		public static tlpyyo rybmqg(params byte[][] up)
		{
			int index = 0;
			MemoryStream stream = new MemoryStream();
			// The parts are joined in argument order into one buffer that reads will replay.
			while (index != up.Length)
			{
				try
				{
					byte[] part = up[index];
					stream.Write(part, 0, part.Length);
				}
				catch (IOException)
				{
					throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 61718), tlqbmv.cxgscu(1120)));
				}
				index++;
			}
			return new tlpyyo(stream.ToArray());
		}

		public override void NextBytes(byte[] buf)
		{
			Array.Copy(data, position, buf, 0, buf.Length);
			position += buf.Length;
		}

		public override void NextBytes(byte[] buf, int off, int len)
		{
			Array.Copy(data, position, buf, off, len);
			position += len;
		}
	}
}
