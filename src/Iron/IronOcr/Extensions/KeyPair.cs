using System;
using System.IO;
using System.Xml;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Holds an elliptic curve public/private key pair, kept as base64
	/// encoded strings, and signs or verifies data with it.
	/// </summary>
	internal sealed partial class KeyPair : IKeyPair, IKeySerializable, IKeyStorage, IKeySize
	{
		private string _publicKey;
		private string _privateKey;
		private KeyCore _key;
		private bool _serializeKey;

		/// <summary>
		/// Build a key pair from base64 encoded keys. At least one key is required,
		/// and both keys must belong to the same curve.
		/// </summary>
		/// <param name="publicKey">Public key data.</param>
		/// <param name="privateKey">Private key data.</param>
		/// <returns>the key pair.</returns>
		public static KeyPair FromKeys(string publicKey, string privateKey = null)
		{
			bool noPublicKey = String.IsNullOrEmpty(publicKey);
			if (noPublicKey && privateKey == null)
				throw new ArgumentException(StringCipher.Decrypt(StringTable.Get("", 60441), ConstantTable.Get(257)));

			bool noPrivateKey = String.IsNullOrEmpty(privateKey);
			if (noPublicKey & noPrivateKey)
				throw new ArgumentException(StringCipher.Decrypt(StringTable.Get("", 62930), ConstantTable.Get(258)));

			KeyEncoding encoding = new KeyEncoding();
			CurveParameters publicParameters = null;
			if (!noPublicKey)
				publicParameters = Curves.FromPublicKey(encoding.Decode(publicKey));

			CurveParameters privateParameters = null;
			if (!noPrivateKey)
				privateParameters = Curves.FromPrivateKey(encoding.Decode(privateKey));

			if (privateParameters != null && publicParameters != null && privateParameters.Curve != publicParameters.Curve)
				throw new ArgumentException(StringCipher.Decrypt(StringTable.Get("", 59945), ConstantTable.Get(259)));

			return new KeyPair(privateParameters != null ? privateParameters : publicParameters) { PublicKey = publicKey, PrivateKey = privateKey };
		}

		public CurveType Curve
		{
			get { return _key.Parameters.Curve; }
		}

		public string PublicKey
		{
			get { return _publicKey; }
			internal set { _publicKey = value; }
		}

		public string PrivateKey
		{
			get { return _privateKey; }
			internal set { _privateKey = value; }
		}

		public bool SerializeKey
		{
			get { return _serializeKey; }
			set { _serializeKey = value; }
		}

		public bool HasKey
		{
			get { return _key != null; }
		}

		int IKeySize.KeySize
		{
			get
			{
				if (_key == null)
					return 0;

				switch (_key.Parameters.Curve)
				{
					case CurveType.Secp256r1:
						return ConstantTable.Get(260);
					case CurveType.Secp384r1:
						return ConstantTable.Get(157);
					case CurveType.Secp521r1:
						return ConstantTable.Get(57);
					case CurveType.Secp256k1:
						return ConstantTable.Get(261);
					case CurveType.Sect283k1:
						return ConstantTable.Get(262);
					default:
						return -1;
				}
			}
		}

		public bool HasPublicKey
		{
			get { return !String.IsNullOrEmpty(PublicKey); }
		}

		public bool HasPrivateKey
		{
			get { return !String.IsNullOrEmpty(PrivateKey); }
		}

		internal KeyCore Core
		{
			get { return _key; }
		}

		public KeyPair() : this(CurveType.Secp256r1)
		{
		}

		public KeyPair(CurveType curve)
		{
			_key = new KeyCore(Curves.ForCurve(curve));
			SerializeKey = true;
		}

		private KeyPair(CurveParameters parameters)
		{
			_key = new KeyCore(parameters);
			SerializeKey = true;
		}

		/// <summary>
		/// Encode the keys into a single base64 string.
		/// </summary>
		/// <param name="publicOnly">true to leave the private key out.</param>
		/// <returns>a string containing the keys encoded in base64.</returns>
		public string GetKeyString(bool publicOnly)
		{
			EnsurePublicKey();

			KeyData data = default(KeyData);
			data.PublicKey = PublicKey;
			if (!publicOnly)
			{
				EnsurePrivateKey();
				data.PrivateKey = PrivateKey;
			}

			return Convert.ToBase64String(_key.Export(data));
		}

		/// <summary>
		/// Load the keys from a base64 encoded string.
		/// </summary>
		/// <param name="s">String data.</param>
		public void SetKeyString(string s)
		{
			if (s == null)
				throw new ArgumentNullException(StringCipher.Decrypt(StringTable.Get("", 60481), ConstantTable.Get(265)));

			try
			{
				byte[] bytes = Convert.FromBase64String(s);
				KeyData data = _key.Import(bytes);
				_publicKey = data.PublicKey;
				_privateKey = data.PrivateKey;
			}
			catch (Exception)
			{
				throw new InvalidOperationException(StringCipher.Decrypt(StringTable.Get("", 58282), ConstantTable.Get(266)));
			}
		}

		public string Name
		{
			get { return StringCipher.Decrypt(StringTable.Get("", 62013), ConstantTable.Get(267)); }
		}

		/// <summary>
		/// Create a new public and private key.
		/// </summary>
		public void Generate()
		{
			KeyData data = _key.Generate();
			_publicKey = data.PublicKey;
			_privateKey = data.PrivateKey;
		}

		/// <summary>
		/// Sign a byte buffer with the private key.
		/// </summary>
		/// <param name="buffer">The data to be signed.</param>
		/// <returns>the signature.</returns>
		public byte[] Protect(byte[] buffer)
		{
			string key = PrivateKey;
			if (String.IsNullOrEmpty(key))
				throw new InvalidOperationException(StringCipher.Decrypt(StringTable.Get("", 63254), ConstantTable.Get(269)));

			return _key.Sign(key, buffer);
		}

		/// <summary>
		/// Verify a signature over a byte buffer with the public key.
		/// </summary>
		/// <param name="buffer">Signed data.</param>
		/// <param name="signature">Signature to validate with.</param>
		/// <returns>true if the signature is valid, false otherwise.</returns>
		public bool Validate(byte[] buffer, byte[] signature)
		{
			string key = PublicKey;
			if (String.IsNullOrEmpty(key))
				throw new InvalidOperationException(StringCipher.Decrypt(StringTable.Get("", 58709), ConstantTable.Get(270)));

			return _key.Verify(key, buffer, signature);
		}

		#region IKeySerializable Interface

		void IKeySerializable.ReadFrom(object obj)
		{
			XmlReader xr = obj as XmlReader;
			if (xr != null)
			{
				ReadXml((XmlReader)obj);
				return;
			}

			if (obj is BinaryReader)
				ReadData((BinaryReader)obj);
		}

		private void ReadData(BinaryReader br)
		{
			string s = br.ReadString();
			if (s.Length > 0)
				LoadPublicKey(s);
		}

		void IKeySerializable.WriteTo(object obj)
		{
			XmlWriter xw = obj as XmlWriter;
			if (xw != null)
			{
				WriteXml((XmlWriter)obj);
				return;
			}

			if (obj is BinaryWriter)
				WriteData((BinaryWriter)obj);
		}

		private void WriteData(BinaryWriter bw)
		{
			string s = PublicKey;
			if (s == null)
				s = String.Empty;

			if (SerializeKey)
			{
				bw.Write(s);
				return;
			}

			bw.Write(String.Empty);
		}

		private void WriteXml(XmlWriter w)
		{
			if (SerializeKey)
			{
				string data = PublicKey;
				if (!StringHelper.IsBlank(data))
					w.WriteElementString(StringCipher.Decrypt(StringTable.Get("", 59362), ConstantTable.Get(274)), data);
			}
		}

		#endregion

		/// <summary>
		/// Write one of the keys in PEM form to a file.
		/// </summary>
		/// <param name="fileName">File name to store the key to.</param>
		/// <param name="publicOnly">true to write the public key, false to write the private key.</param>
		public void Save(string fileName, bool publicOnly)
		{
			if (fileName == null)
				throw new ArgumentNullException(StringCipher.Decrypt(StringTable.Get("", 63103), ConstantTable.Get(275)));

			StreamWriter sw = new StreamWriter(fileName); 
			try
			{
				WriteStream(sw, publicOnly);
			}
			finally
			{
				if (sw != null)
					((IDisposable)sw).Dispose();
			}
		}

		/// <summary>
		/// Write one of the keys in PEM form to a stream.
		/// </summary>
		/// <param name="path">Stream to write to.</param>
		/// <param name="publicOnly">true to write the public key, false to write the private key.</param>
		public void SaveStream(Stream path, bool publicOnly)
		{
			if (path == null)
				throw new ArgumentNullException(StringCipher.Decrypt(StringTable.Get("", 62824), ConstantTable.Get(276)));

			StreamWriter sw = new StreamWriter(path, leaveOpen: true); 
			try
			{
				WriteStream(sw, publicOnly);
			}
			finally
			{
				if (sw != null)
					((IDisposable)sw).Dispose();
			}
		}

		private void WriteStream(TextWriter w, bool publicOnly)
		{
			PemWriter kx = new PemWriter(w);

			if (publicOnly)
			{
				EnsurePublicKey();
				KeyEncoding encoding = new KeyEncoding();
				CurveParameters parameters = Core.Parameters;
				PublicKeyParameters publicKey = new PublicKeyParameters(parameters.EllipticCurve.DecodePoint(encoding.Decode(PublicKey)), parameters.DomainParameters);
				kx.WriteObject(new PemObjectGenerator(publicKey));
				return;
			}

			EnsurePrivateKey();
			KeyEncoding privateEncoding = new KeyEncoding();
			CurveParameters privateParameters = Core.Parameters;
			PrivateKeyParameters privateKey = new PrivateKeyParameters(new BigNumber(privateEncoding.Decode(PrivateKey)), privateParameters.DomainParameters);
			kx.WriteObject(new PemObjectGenerator(privateKey));
		}

		private void LoadPublicKey(string s)
		{
			KeyEncoding encoding = new KeyEncoding();
			_publicKey = s;
			_key = new KeyCore(Curves.FromPublicKey(encoding.Decode(s)));
		}

		private void EnsurePublicKey()
		{
			if (String.IsNullOrEmpty(PublicKey))
				throw new InvalidOperationException(StringCipher.Decrypt(StringTable.Get("", 57634), ConstantTable.Get(277)));
		}

		private void EnsurePrivateKey()
		{
			if (String.IsNullOrEmpty(PrivateKey))
				throw new InvalidOperationException(StringCipher.Decrypt(StringTable.Get("", 60754), ConstantTable.Get(278)));
		}
	}
}
