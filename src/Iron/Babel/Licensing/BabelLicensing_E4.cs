/*
 * Wraps elliptic-curve signing behind ECDsaSignature. Keys are kept as Base32 strings, while an
 * engine object built from decoded key parameters does the signing, verifying, key creation and
 * key export. FromKeys, the constructors, ImportPublicKey and the license read path set the engine
 * and the key strings. SignData needs the private key and VerifyData needs the public one. License
 * serialization dispatches on XmlReader/XmlWriter or BinaryReader/BinaryWriter, and PEM output
 * goes through a TextWriter. Rnd is a separate helper that draws bytes from one generator and maps
 * them onto the Alphabet string for random text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Babel.Licensing
{
	internal sealed class ECDsaSignature : ISignatureProvider, ILicenseSerializable, ISignatureWriter, ISignatureKeyInfo
	{
		/// <summary>
		/// Base32 text of the public key; null or empty means no public key, which HasPublicKey,
		/// VerifyData, ExportKeys and WritePem all test.
		/// </summary>
		private string publicKey;

		private string privateKey;

		/// <summary>
		/// ImportPublicKey replaces this, so KeySize and the PEM key parameters follow the last
		/// public key imported that way.
		/// </summary>
		private fy engine;

		/// <summary>
		/// Decides whether the Write paths emit the public key; every constructor sets it to true.
		/// </summary>
		private bool generateKeyInfo;

		/// <summary>
		/// At least one key must be non-empty, or ArgumentException is thrown. Each given key is
		/// decoded from Base32, and when both are given their decoded addi values must match or
		/// ArgumentException is thrown. The strings are stored exactly as passed.
		/// </summary>
		public static ECDsaSignature FromKeys(string publicKey, string privateKey = null)
		{
			if (string.IsNullOrEmpty(publicKey))
			{
				if (privateKey == null)
				{
					throw new ArgumentException(vt.gvr(cyb.acvb(88822), 61981));
				}
			}
			if (string.IsNullOrEmpty(publicKey) && string.IsNullOrEmpty(privateKey))
			{
				throw new ArgumentException(vt.gvr(cyb.acvb(88378), 58137));
			}
			Base32Encoding base32Encoding = new Base32Encoding();
			fp fp = null;
			if (!string.IsNullOrEmpty(publicKey))
			{
				fp = fq.edf(base32Encoding.Decode(publicKey));
			}
			fp fp2 = null;
			if (!string.IsNullOrEmpty(privateKey))
			{
				fp2 = fq.edg(base32Encoding.Decode(privateKey));
			}
			if (fp2 != null && fp != null && fp2.addi != fp.addi)
			{
				throw new ArgumentException(vt.gvr(cyb.acvb(88388), 63643));
			}
			// The private key's decoded parameters take precedence for the engine; the public
			// key's are used only when no private key was given.
			return new ECDsaSignature(fp2 ?? fp)
			{
				PublicKey = publicKey,
				PrivateKey = privateKey
			};
		}

		/// <summary>
		/// Gets key size.
		/// </summary>
		public ECDsaKeySize KeySize => engine.adem.addi;

		public string PublicKey
		{
			get
			{
				return this.publicKey;
			}
			internal set
			{
				this.publicKey = value;
			}
		}

		public string PrivateKey
		{
			get
			{
				return this.privateKey;
			}
			internal set
			{
				this.privateKey = value;
			}
		}

		public bool GenerateKeyInfo
		{
			get
			{
				return this.generateKeyInfo;
			}
			set
			{
				this.generateKeyInfo = value;
			}
		}

		public bool HasKeySize => this.engine != null;

		/// <summary>
		/// Maps the engine's size to a bit count, for example KeySize384bit gives 384. With no
		/// engine it gives 0, and an enum value not listed gives -1.
		/// </summary>
		int ISignatureKeyInfo.KeySize => (this.engine == null) ? 0 : (this.engine.adem.addi switch
		{
			ECDsaKeySize.KeySize112bit => 112, 
			ECDsaKeySize.KeySize192bit => 192, 
			ECDsaKeySize.KeySize256bit => 256, 
			ECDsaKeySize.KeySize384bit => 384, 
			ECDsaKeySize.KeySize521bit => 521, 
			_ => -1, 
		});

		public bool HasPublicKey => !string.IsNullOrEmpty(PublicKey);

		public bool HasPrivateKey => !string.IsNullOrEmpty(PrivateKey);

		internal fy Engine => this.engine;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Babel.Licensing.ECDsaSignature" /> class.
		/// </summary>
		public ECDsaSignature()
			: this(ECDsaKeySize.KeySize112bit)
		{
		}

		/// <summary>
		/// Both key strings stay null until CreateKeyPair or ImportKeys runs, so SignData,
		/// VerifyData and ExportKeys throw before that.
		/// </summary>
		public ECDsaSignature(ECDsaKeySize keySize)
		{
			this.engine = new fy(fq.ede(keySize));
			this.GenerateKeyInfo = true;
		}

		private ECDsaSignature(fp privateKey)
		{
			this.engine = new fy(privateKey);
			this.GenerateKeyInfo = true;
		}

		/// <summary>
		/// Exports the keys.
		/// </summary>
		public string ExportKeys(bool publicKeyOnly)
		{
			// The public key is required even when the private key is exported too, and the
			// private key is added only when publicKeyOnly is false. The Base64 result is the
			// format ImportKeys reads back.
			ThrowIfNoPublicKey();
			fx keys = default(fx);
			keys.eee = PublicKey;
			if (!publicKeyOnly)
			{
				ThrowIfNoPrivateKey();
				keys.eef = PrivateKey;
			}
			byte[] inArray = this.engine.eej(keys);
			return Convert.ToBase64String(inArray);
		}

		/// <summary>
		/// Imports the keys.
		/// </summary>
		public void ImportKeys(string key)
		{
			bool flag = key == null;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new ArgumentNullException(vt.gvr(cyb.acvb(88451), 58340));
			}
			// Any failure in Base64 decoding or in the engine's parsing is reported as
			// InvalidOperationException, and the original exception is dropped.
			try
			{
				byte[] data = Convert.FromBase64String(key);
				fx fx = this.engine.eek(data);
				// Both strings are overwritten, and the private key may come back empty for a
				// public-only export. The engine itself is not rebuilt, so KeySize still reflects
				// the parameters this instance was built with.
				this.privateKey = fx.eef;
				this.publicKey = fx.eee;
			}
			catch (Exception)
			{
				throw new InvalidOperationException(vt.gvr(cyb.acvb(88457), 62508));
			}
		}

		/// <summary>
		/// Gets the name of the signature algorithm.
		/// </summary>
		public string AlgorithmName => vt.gvr(cyb.acvb(88512), 59881);

		/// <summary>
		/// Creates the key pair for signature.
		/// </summary>
		public void CreateKeyPair()
		{
			// Both key strings are replaced by the new pair, while the engine object is kept.
			fx fx = this.engine.eel();
			this.publicKey = fx.eee;
			this.privateKey = fx.eef;
		}

		/// <summary>
		/// Signs the data with ECDsa.
		/// </summary>
		/// <param name="data">The data to sign.</param>
		public byte[] SignData(byte[] data)
		{
			// The property is read once, so the checked string is the same one that is passed to
			// the engine.
			string privateKey = PrivateKey;
			bool flag = string.IsNullOrEmpty(privateKey);
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new InvalidOperationException(vt.gvr(cyb.acvb(88528), 60429));
			}
			return this.engine.eem(privateKey, data);
		}

		/// <summary>
		/// Verifies that the given signature is the signed representation of the data, using ECDsa.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="signature">The signature.</param>
		/// <returns>true if the signature verifies correctly; otherwise, false.</returns>
		public bool VerifyData(byte[] data, byte[] signature)
		{
			string publicKey = PublicKey;
			bool flag = string.IsNullOrEmpty(publicKey);
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new InvalidOperationException(vt.gvr(cyb.acvb(88242), 61935));
			}
			return this.engine.een(publicKey, data, signature);
		}

		/// <summary>
		/// A provider of any other type is ignored without an error.
		/// </summary>
		void ILicenseSerializable.Read(object provider)
		{
			bool flag = provider is XmlReader;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				Read((XmlReader)provider);
				return;
			}
			bool flag2 = provider is BinaryReader;
			int num2;
			if (flag2)
			{
				num2 = 0;
			}
			else
			{
				num2 = 1;
			}
			if (num2 == 0)
			{
				Read((BinaryReader)provider);
			}
		}

		/// <summary>
		/// An empty string means that Write(BinaryWriter) had no key to store, so the current key
		/// and engine are left unchanged.
		/// </summary>
		private void Read(BinaryReader reader)
		{
			string text = reader.ReadString();
			bool flag = text.Length > 0;
			if (flag)
			{
				ImportPublicKey(text);
			}
		}

		private void Read(XmlReader reader)
		{
			string text = null;
			// Scans every remaining node. For the first element name, the next node's text is
			// imported as the public key, which rebuilds the engine. For the second, the text is
			// stored only in PrivateKey and the engine is untouched.
			while (reader.Read())
			{
				bool flag = reader.NodeType == XmlNodeType.Element;
				int num;
				if (flag)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				if (num == 0)
				{
					bool flag2 = reader.Name == vt.gvr(cyb.acvb(87823), 62941);
					int num2;
					if (flag2)
					{
						num2 = 0;
					}
					else
					{
						num2 = 1;
					}
					if (num2 == 0)
					{
						bool flag3 = reader.Read();
						int num3;
						if (flag3)
						{
							num3 = 0;
						}
						else
						{
							num3 = 1;
						}
						if (num3 == 0)
						{
							text = reader.ReadContentAsString();
							ImportPublicKey(text);
						}
						continue;
					}
					bool flag4 = reader.Name == vt.gvr(cyb.acvb(87907), 61534);
					int num4;
					if (flag4)
					{
						num4 = 0;
					}
					else
					{
						num4 = 1;
					}
					if (num4 == 0)
					{
						bool flag5 = reader.Read();
						int num5;
						if (flag5)
						{
							num5 = 0;
						}
						else
						{
							num5 = 1;
						}
						if (num5 == 0)
						{
							PrivateKey = reader.ReadContentAsString();
						}
					}
				}
			}
		}

		void ILicenseSerializable.Write(object provider)
		{
			bool flag = provider is XmlWriter;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				Write((XmlWriter)provider);
				return;
			}
			bool flag2 = provider is BinaryWriter;
			int num2;
			if (flag2)
			{
				num2 = 0;
			}
			else
			{
				num2 = 1;
			}
			if (num2 == 0)
			{
				Write((BinaryWriter)provider);
			}
		}

		/// <summary>
		/// Writes exactly one string in every case, so the binary layout is fixed. The string is
		/// empty when there is no public key or GenerateKeyInfo is false.
		/// </summary>
		private void Write(BinaryWriter writer)
		{
			string text = PublicKey;
			bool flag = text == null;
			if (flag)
			{
				text = string.Empty;
			}
			bool generateKeyInfo = GenerateKeyInfo;
			int num;
			if (generateKeyInfo)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				writer.Write(text);
			}
			else
			{
				writer.Write(string.Empty);
			}
		}

		/// <summary>
		/// Writes nothing when GenerateKeyInfo is false or when the ij.euz check on the key returns
		/// true. In that case Read(XmlReader) finds no element and keeps its existing key.
		/// </summary>
		private void Write(XmlWriter writer)
		{
			bool generateKeyInfo = GenerateKeyInfo;
			int num;
			if (generateKeyInfo)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				string text = PublicKey;
				bool flag = !ij.euz(text);
				int num2;
				if (flag)
				{
					num2 = 0;
				}
				else
				{
					num2 = 1;
				}
				if (num2 == 0)
				{
					writer.WriteElementString(vt.gvr(cyb.acvb(87874), 60843), text);
				}
			}
		}

		public void WritePem(string path, bool publicKeyOnly)
		{
			bool flag = path == null;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new ArgumentNullException(vt.gvr(cyb.acvb(87974), 63076));
			}
			using StreamWriter stream = new StreamWriter(path);
			// The StreamWriter is disposed when the method returns, which flushes the PEM text to
			// the file.
			WritePem(stream, publicKeyOnly);
		}

		public void WritePem(Stream stream, bool publicKeyOnly)
		{
			bool flag = stream == null;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new ArgumentNullException(vt.gvr(cyb.acvb(87979), 63199));
			}
			using StreamWriter stream2 = new StreamWriter(stream);
			// Disposing this StreamWriter also closes the caller's stream, because a StreamWriter
			// closes its underlying stream by default.
			WritePem(stream2, publicKeyOnly);
		}

		/// <summary>
		/// Key parameters always come from the current engine, not from the key text. The public
		/// branch decodes the Base32 public key and pairs it with those parameters. The private
		/// branch wraps the decoded private key bytes with the same addl value before the PEM
		/// writer emits it.
		/// </summary>
		private void WritePem(TextWriter writer, bool publicKeyOnly)
		{
			ky pemWriter = new ky(writer);
			bool flag = publicKeyOnly;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				ThrowIfNoPublicKey();
				Base32Encoding base32Encoding = new Base32Encoding();
				fp keyParameters = Engine.adem;
				ng publicKeyValue = new ng(keyParameters.addk.__nff8c0dca41cfb35f2bafe21d(base32Encoding.Decode(PublicKey)), keyParameters.addl);
				pemWriter.flf(new gf(publicKeyValue));
				return;
			}
			ThrowIfNoPrivateKey();
			Base32Encoding base32Encoding2 = new Base32Encoding();
			fp keyParameters2 = Engine.adem;
			nf privateKeyValue = new nf(new jm(base32Encoding2.Decode(PrivateKey)), keyParameters2.addl);
			pemWriter.flf(new gf(privateKeyValue));
		}

		/// <summary>
		/// Replaces the engine with one built from the decoded public key, so later KeySize,
		/// VerifyData and PEM output use its parameters. PrivateKey is not touched.
		/// </summary>
		private void ImportPublicKey(string key)
		{
			Base32Encoding base32Encoding = new Base32Encoding();
			this.publicKey = key;
			this.engine = new fy(fq.edf(base32Encoding.Decode(key)));
		}

		/// <summary>
		/// Guards ExportKeys and the public-only branch of WritePem.
		/// </summary>
		private void ThrowIfNoPublicKey()
		{
			bool flag = string.IsNullOrEmpty(PublicKey);
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new InvalidOperationException(vt.gvr(cyb.acvb(87942), 59343));
			}
		}

		private void ThrowIfNoPrivateKey()
		{
			bool flag = string.IsNullOrEmpty(PrivateKey);
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new InvalidOperationException(vt.gvr(cyb.acvb(88060), 58102));
			}
		}
	}
	internal sealed class Rnd
	{
		/// <summary>
		/// Every method draws from this single generator; it is reseeded only through the seeded
		/// constructor or Seed.
		/// </summary>
		private lo generator;

		/// <summary>
		/// Create an random object.
		/// </summary>
		public Rnd()
		{
			this.generator = new lo();
		}

		/// <summary>
		/// Create a random object with the given seed.
		/// </summary>
		/// <param name="seed"></param>
		public Rnd(int seed)
		{
			// The seed becomes four bytes through BitConverter.GetBytes, in the platform's byte
			// order. These bytes are passed to a generator built with an explicit key parameter,
			// unlike the parameterless constructor.
			byte[] bytes = BitConverter.GetBytes(seed);
			mi keyParameter = new mh(new nv());
			this.generator = new lo(keyParameter);
			this.generator.__ndd6b025d7072e87f6c1a2599(bytes);
		}

		public void Seed(int seed)
		{
			byte[] bytes = BitConverter.GetBytes(seed);
			// Passes the seed bytes to the existing generator rather than creating a new one.
			this.generator.__ndd6b025d7072e87f6c1a2599(bytes);
		}

		/// <summary>
		/// Generates a random string.
		/// </summary>
		/// <param name="length">The length of the string to be generated.</param>
		public string String(int length)
		{
			bool flag = length <= 0;
			if (flag)
			{
				throw new ArgumentOutOfRangeException(vt.gvr(cyb.acvb(87763), 58394));
			}
			// One random byte is drawn per output character. For example, with a 36-character
			// Alphabet a byte of 200 gives 200 % 36 = 20, so Alphabet[20] is appended. An empty
			// Alphabet would make the modulo throw DivideByZeroException.
			byte[] array = new byte[length];
			this.generator.NextBytes(array);
			int length2 = Alphabet.Length;
			StringBuilder stringBuilder = new StringBuilder();
			int num = 0;
			while (true)
			{
				if (num >= length)
				{
					return stringBuilder.ToString();
				}
				int num2 = array[num];
				stringBuilder.Append(Alphabet[num2 % length2]);
				num++;
			}
		}

		/// <summary>
		/// Generates a random array.
		/// </summary>
		/// <param name="size">The size of the array to be generated.</param>
		public byte[] Array(int size)
		{
			bool flag = size <= 0;
			if (flag)
			{
				throw new ArgumentOutOfRangeException(vt.gvr(cyb.acvb(87342), 57998));
			}
			byte[] array = new byte[size];
			this.generator.NextBytes(array);
			return array;
		}

		public void Fill(byte[] array, int start, int count)
		{
			bool flag = array == null;
			int num;
			if (flag)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				throw new ArgumentNullException(vt.gvr(cyb.acvb(87347), 61279));
			}
			bool flag2 = start < 0;
			if (flag2)
			{
				throw new ArgumentOutOfRangeException(vt.gvr(cyb.acvb(87299), 60189));
			}
			// Uses array.Length - start instead of start + count, so large values cannot overflow.
			// For length 10, start 8 and count 3, 2 < 3 throws. A start past the end also throws,
			// even with count 0, because the difference goes negative.
			bool flag3 = count < 0 || array.Length - start < count;
			if (flag3)
			{
				throw new ArgumentOutOfRangeException(vt.gvr(cyb.acvb(87315), 61159));
			}
			this.generator.NextBytes(array, start, count);
		}

		/// <summary>
		/// Generates a random floating value between 0.0 and 1.0.
		/// </summary>
		public double Double()
		{
			return this.generator.NextDouble();
		}

		/// <summary>
		/// Generates a random integer.
		/// </summary>
		public double Int()
		{
			return this.generator.__n24a19cdf41f82ba9f9171cd0();
		}

		/// <summary>
		/// Generates a random long integer.
		/// </summary>
		public long Long()
		{
			return this.generator.__n5aa1a393b2c00210e8d853e8();
		}

		/// <summary>
		/// Generates a random integer within the given range.
		/// </summary>
		/// <param name="min">The lower bound (inclusive) for the returned
		/// value</param>
		/// <param name="max">The upper bound (exclusive) for the returned
		/// value</param>
		public double Int(int min, int max)
		{
			return this.generator.Next(min, max);
		}

		/// <summary>
		/// A public mutable static shared by every Rnd instance; changing it changes what String
		/// produces everywhere.
		/// </summary>
		public static string Alphabet = vt.gvr(cyb.acvb(87395), 60729);
	}
}
