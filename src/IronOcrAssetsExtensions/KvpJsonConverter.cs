/*
 * Turns a licence check outcome into a result object that holds an integer result code, an
 * optional exception, a message and a licence type. Instances come from the failure enum through
 * FromIronLicenceFailed, from an exception through FromException, or from a code passed straight
 * to the constructor. ToKvp, IsSuccess and convertException then all read that stored code, which
 * convertError maps onto UnrecognisedLicenseException.FailureType.
 */
using System;
using System.Runtime.Serialization.Json;

// ReSharper disable CheckNamespace
namespace IronOcr.Assets.Extensions
{
	internal sealed class KvpJsonConverter
	{
		public string Message { get; set; }

		private string _description;

		public string Description
		{
			set { _description = value; }
		}

		public string LicenseType { get; set; }
		public Exception Exception { get; set; }

		/// <summary>
		/// Integer value of a TIronLicenceResult member; it is fixed at construction and read by
		/// IsSuccess and convertError.
		/// </summary>
		private readonly int _mEnum;

		public static KvpJsonConverter FromIronLicenceFailed(TIronLicenceInfo licence, TIronLicenceFailed failed)
		{
			// The default failure value means no failure, so the shared Valid result is returned
			// and no licence fields are copied.
			if (failed == default(TIronLicenceFailed))
			{
				return KnownLicenceResults.Valid;
			}

			KvpJsonConverter c;
			switch (failed)
			{
				case TIronLicenceFailed.KeyNotRecognized:
					c = new KvpJsonConverter((int) TIronLicenceResult.LicenseKeyNotRecognized);
					break;
				case TIronLicenceFailed.LicenseExpired:
					c = new KvpJsonConverter((int) TIronLicenceResult.LicenseExpired);
					break;
				case TIronLicenceFailed.SDKExpired:
					c = new KvpJsonConverter((int) TIronLicenceResult.SDKExpired);
					break;
				// Any failure value other than the three listed throws, and the message carries
				// its integer value.
				default:
					throw new ArgumentException("Unknown failed argument" + (int) failed);
			}

			// Only failed results take the licence's description and name.
			c.Description = licence.Description;
			c.LicenseType = licence.Name;

			return c;
		}

		public static KvpJsonConverter FromException(Exception ex)
		{
			return new KvpJsonConverter((int)TIronLicenceResult.Unknown)
			{
				Exception = ex
			};
		}

		public KvpJsonConverter(int mEnum)
		{
			_mEnum = mEnum;
		}

		public TIronLicenseResultKvp ToKvp()
		{
			// A null Message becomes an empty string.
			var msg = Message;

			if (msg == null)
			{
				msg = string.Empty;
			}

			// convertException is called with no argument, so the inner exception is the stored
			// Exception, if one was set.
			return new TIronLicenseResultKvp(msg, convertException())
			{
				LicenseType = LicenseType
			};
		}

		internal bool IsSuccess()
		{
			return _mEnum == (int) TIronLicenceResult.LicenseValid;
		}

		/// <summary>
		/// Can be set to null to use the result from a prior exception.
		/// </summary>
		public Exception convertException(Exception ex = null)
		{
			// The argument takes precedence over the stored Exception; when neither is set, the
			// inner exception is null.
			if (ex != null)
			{
				return new UnrecognisedLicenseException(convertError(), ex);
			}

			if (Exception != null)
			{
				return new UnrecognisedLicenseException(convertError(), Exception);
			}

			return new UnrecognisedLicenseException(convertError(), ex);
		}

		private UnrecognisedLicenseException.FailureType convertError()
		{
			var i = _mEnum;
			// For example, a result built from TIronLicenceFailed.LicenseExpired holds the
			// LicenseExpired code and maps to FailureType.LicenseExpired; codes not listed map to
			// Unknown.
			switch (i)
			{
				case (int) TIronLicenceResult.LicenseValid: return UnrecognisedLicenseException.FailureType.LicenseValid;
					
				case (int) TIronLicenceResult.LicenseKeyNotRecognized: return UnrecognisedLicenseException.FailureType.LicenseKeyNotRecognized;
					
				case (int) TIronLicenceResult.LicenseExpired: return UnrecognisedLicenseException.FailureType.LicenseExpired;
					
				case (int) TIronLicenceResult.NoLicenseKeySpecified: return UnrecognisedLicenseException.FailureType.NoLicenseKeySpecified;
					
				case (int) TIronLicenceResult.SDKExpired: return UnrecognisedLicenseException.FailureType.SDKExpired;
					
				case (int) TIronLicenceResult.UnregisteredException: return UnrecognisedLicenseException.FailureType.UnregisteredException;
					
				default: return UnrecognisedLicenseException.FailureType.Unknown;
			}
		}
	}
}
