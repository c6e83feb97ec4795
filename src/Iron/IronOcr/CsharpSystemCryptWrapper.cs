/*
 * Three Algorithm implementations each build a fixed set of values once, in the constructor: key
 * bytes, a curve, a curve domain and a display name. After that they only expose those values
 * through getters and never change them. Every constructor follows one pattern. A BigNumber made
 * from a constant string goes through StandardBaseCrypt.TrimNullBytesOfKey to give the key. A
 * named CurveTable entry supplies the curve and the G, N and H values for the CurveDomain.
 * SupportedAlgorithm in the other file creates new instances of these classes from an enum value
 * or a byte length.
 */
using System.Runtime.CompilerServices;

namespace IronOcr
{
	namespace Extensions
	{
		/// <summary>
		/// cipherAlgorithm always reports SupportedCrypt.DES, the value that
		/// SupportedAlgorithm.GetEncryptionAlgorithm maps back to this class.
		/// </summary>
		internal sealed class DESCryptoServiceProvider : Algorithm
		{
			private byte[] _bKey;

			private EllipticCurve _objIDTDES;

			private CurveDomain _objIDTDESCBC;

			private string _algName;

			public SupportedCrypt cipherAlgorithm
			{
				get
				{
					return SupportedCrypt.DES;
				}
			}

			public byte[] key
			{
				get
				{
					return _bKey;
				}
			}

			public EllipticCurve algorithmType
			{
				get
				{
					return _objIDTDES;
				}
			}

			public CurveDomain keyAlgorithm
			{
				get
				{
					return _objIDTDESCBC;
				}
			}

			public string algorithmName
			{
				get
				{
					return _algName;
				}
			}

			public DESCryptoServiceProvider()
			{
				// The key getter returns this same array, not a copy, so a caller that writes into
				// it changes this instance's key.
				_bKey = StandardBaseCrypt.TrimNullBytesOfKey(new BigNumber("a7bc986a-872a-47c7-8705-00fe95cbbe9f"));
				// The curve and the domain come from one CurveTable entry, so both describe the
				// same curve. The domain gets four arguments including H, while TripleDesCrypt
				// passes only three.
				CurveParameters parameters = CurveTable.GetByName("1.3.14.3.2.7");
				_objIDTDES = parameters.Curve;
				_objIDTDESCBC = new CurveDomain(parameters.Curve, parameters.G, parameters.N, parameters.H);
				_algName = "DES";
			}
		}

		internal sealed class RijndaelManagedCrypt : Algorithm
		{
			private byte[] _bKey;

			private EllipticCurve _objIDTDES;

			private CurveDomain _objTDESCBC;

			private string _algName;

			public SupportedCrypt cipherAlgorithm
			{
				get
				{
					return SupportedCrypt.RijndaelManaged;
				}
			}

			public byte[] key
			{
				get
				{
					return _bKey;
				}
			}

			public EllipticCurve algorithmType
			{
				get
				{
					return _objIDTDES;
				}
			}

			public CurveDomain keyAlgorithm
			{
				get
				{
					return _objTDESCBC;
				}
			}

			public string algorithmName
			{
				get
				{
					return _algName;
				}
			}

			public RijndaelManagedCrypt()
			{
				// This key uses the same string as TripleDesCrypt's key, but here the BigNumber
				// also gets a second argument from IntConstants.
				_bKey = StandardBaseCrypt.TrimNullBytesOfKey(new BigNumber("aa9a17ed-0828-4d6e-9cfc-b53a36de661a", IntConstants.Get(12)));
				CurveParameters parameters = CurveTable.GetByName("2.16.840.1.101.3.4.1.41");
				_objIDTDES = parameters.Curve;
				_objTDESCBC = new CurveDomain(parameters.Curve, parameters.G, parameters.N, parameters.H);
				_algName = "Rijndael Managed";
			}
		}

		internal sealed class RC2Crypt : Algorithm
		{
			private byte[] _bKey;

			private EllipticCurve _objIDTDES;

			private CurveDomain _objIDTDESCBC;

			private string _algName;

			public SupportedCrypt cipherAlgorithm
			{
				get
				{
					return SupportedCrypt.RC2;
				}
			}

			public byte[] key
			{
				get
				{
					return _bKey;
				}
			}

			public EllipticCurve algorithmType
			{
				get
				{
					return _objIDTDES;
				}
			}

			public CurveDomain keyAlgorithm
			{
				get
				{
					return _objIDTDESCBC;
				}
			}

			public string algorithmName
			{
				get
				{
					return _algName;
				}
			}

			public RC2Crypt()
			{
				_bKey = StandardBaseCrypt.TrimNullBytesOfKey(new BigNumber("0e498c66-0ed3-4d51-a9f2-1b4ec449d297"));
				// Same construction as the DES provider, using a different CurveTable name and key
				// string.
				CurveParameters parameters = CurveTable.GetByName("2.16.840.1.101.3.4.1.42");
				_objIDTDES = parameters.Curve;
				_objIDTDESCBC = new CurveDomain(parameters.Curve, parameters.G, parameters.N, parameters.H);
				_algName = "RC2";
			}
		}
	}
}
