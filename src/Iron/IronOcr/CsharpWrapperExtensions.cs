/*
 * Holds two event-argument types, a factory that picks one of five Algorithm implementations, and
 * the TripleDesCrypt implementation. The factory chooses by cipher kind, by key length or by
 * signature length. Every factory call constructs a new instance, so each caller gets its own key
 * array and curve objects. The length lookups test inclusive ranges in a fixed order and return
 * the first match, or throw ArgumentException when no range fits. TripleDesCrypt builds its curve
 * from explicit prime and coefficient values, where the other providers look theirs up in
 * CurveTable.
 */
using System;
using System.Runtime.CompilerServices;

namespace IronOcr
{
	namespace Extensions
	{
		internal sealed class SpellEventArgs : EventArgs
		{
			private string _word;

			private Suggestion _correction;

			public string word
			{
				get
				{
					return _word;
				}
			}

			public Suggestion correction
			{
				get
				{
					return _correction;
				}
				set
				{
					_correction = value;
				}
			}

			/// <summary>
			/// word is required and cannot be changed afterwards. correction starts as null and is
			/// the only member that can be set.
			/// </summary>
			public SpellEventArgs(string word)
			{
				if (word == null)
				{
					throw new ArgumentNullException("nm");
				}
				_word = word;
			}
		}

		internal sealed class SymbolEventArgs : EventArgs
		{
			private string _description;

			private Check _result;

			public string description
			{
				get
				{
					return _description;
				}
			}

			public Check result
			{
				get
				{
					return _result;
				}
				set
				{
					_result = value;
				}
			}

			/// <summary>
			/// description must not be null. result starts at its default value until something
			/// assigns it.
			/// </summary>
			public SymbolEventArgs(string description)
			{
				if (description == null)
				{
					throw new ArgumentNullException("nn");
				}
				_description = description;
			}
		}

		internal static class SupportedAlgorithm
		{
			public static Algorithm GetEncryptionAlgorithm(SupportedCrypt kind)
			{
				// Any value not listed here, including an out-of-range value cast to
				// SupportedCrypt, ends in ArgumentException.
				switch (kind)
				{
				case SupportedCrypt.TripleDes:
					return new TripleDesCrypt();
				case SupportedCrypt.DES:
					return new DESCryptoServiceProvider();
				case SupportedCrypt.RC2:
					return new RC2Crypt();
				case SupportedCrypt.RijndaelManaged:
					return new RijndaelManagedCrypt();
				case SupportedCrypt.AES:
					return new AesCryptoServiceProvider();
				default:
					throw new ArgumentException("Cipher key");
				}
			}

			public static Algorithm GetEncryptionAlgorithmForKey(byte[] keyBytes)
			{
				// keyBytes must not be null, because reading Length on null throws
				// NullReferenceException. Both ends of each range are inclusive and the ranges are
				// checked top to bottom. A length that falls in more than one range gets the
				// earlier algorithm, so reordering these blocks can change which provider a key
				// maps to.
				int length = keyBytes.Length;
				if (length >= IntConstants.Get(90) && length <= IntConstants.Get(101))
				{
					return new TripleDesCrypt();
				}
				if (length >= IntConstants.Get(73) && length <= IntConstants.Get(231))
				{
					return new DESCryptoServiceProvider();
				}
				if (length >= IntConstants.Get(56) && length <= IntConstants.Get(145))
				{
					return new RC2Crypt();
				}
				if (length >= IntConstants.Get(209) && length <= IntConstants.Get(232))
				{
					return new RijndaelManagedCrypt();
				}
				if (length >= IntConstants.Get(233) && length <= IntConstants.Get(234))
				{
					return new AesCryptoServiceProvider();
				}
				// The message carries only the length, not the key bytes.
				throw new ArgumentException(string.Format("Invalid key {0}", length));
			}

			public static Algorithm GetEncryptionAlgorithmForSignature(byte[] signatureBytes)
			{
				// Follows the same first-match rule as the key lookup, but with its own bounds.
				// The same byte array can therefore map to different providers depending on which
				// of the two methods is called.
				int length = signatureBytes.Length;
				if (length >= IntConstants.Get(91) && length <= IntConstants.Get(49))
				{
					return new TripleDesCrypt();
				}
				if (length >= IntConstants.Get(92) && length <= IntConstants.Get(88))
				{
					return new DESCryptoServiceProvider();
				}
				if (length >= IntConstants.Get(46) && length <= IntConstants.Get(236))
				{
					return new RC2Crypt();
				}
				if (length >= IntConstants.Get(73) && length <= IntConstants.Get(231))
				{
					return new RijndaelManagedCrypt();
				}
				if (length >= IntConstants.Get(145) && length <= IntConstants.Get(23))
				{
					return new AesCryptoServiceProvider();
				}
				throw new ArgumentException(string.Format("Invalid key {0}", length));
			}
		}

		internal sealed class TripleDesCrypt : Algorithm
		{
			private byte[] _bKey;

			private EllipticCurve _objIDTDES;

			private CurveDomain _objIDTDESCBC;

			private string _algName;

			public SupportedCrypt cipherAlgorithm
			{
				get
				{
					return SupportedCrypt.TripleDes;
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

			public TripleDesCrypt()
			{
				_bKey = StandardBaseCrypt.TrimNullBytesOfKey(new BigNumber("aa9a17ed-0828-4d6e-9cfc-b53a36de661a"));
				// Prime, coefficients and order all use the same second argument. order uses the
				// same string as coefficientA, so the two start out with the same value.
				BigNumber prime = new BigNumber("1.3.14.3.2.7", IntConstants.Get(12));
				BigNumber coefficientA = new BigNumber("1.2.840.113549.3.7", IntConstants.Get(12));
				BigNumber coefficientB = new BigNumber("1.3.14.3.2.17", IntConstants.Get(12));
				BigNumber order = new BigNumber("1.2.840.113549.3.7", IntConstants.Get(12));
				// The curve has to be built first, because the generator is decoded by calling
				// DecodePoint on it.
				_objIDTDES = new PrimeCurve(prime, coefficientA, coefficientB);
				CurvePoint generator = _objIDTDES.DecodePoint(HexEncoding.Decode("49bae44f-ba74-404d-bbf1-e587a983d746"));
				// This domain is built without the H value that the CurveTable-based providers
				// pass.
				_objIDTDESCBC = new CurveDomain(_objIDTDES, generator, order);
				_algName = "Triple DES";
			}
		}
	}
}
