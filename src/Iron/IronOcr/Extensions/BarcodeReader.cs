using System;
using System.Collections.Generic;
using System.IO;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
	public enum MetadataKind
	{
		Kind0 = 0,
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
		Kind4 = 4,
		Kind5 = 5,
		Kind6 = 6,
		Kind7 = 7,
		Kind8 = 8,
		Kind9 = 9,
		Kind10 = 10,
		Kind11 = 11,
	}

	internal delegate void ResultCallback(iodhzh item);

	internal interface IMatrixWriter
	{
		iodifi Encode(string contents, BarcodeFormat format, int width, int height);
		iodifi Encode(string contents, BarcodeFormat format, int width, int height, IDictionary<EncodeHintType, object> hints);
	}

	internal interface IMultipleBarcodeReader
	{
		iodhzf[] DecodeMultiple(iodhyq image);
		iodhzf[] DecodeMultiple(iodhyq image, IDictionary<DecodeHintType, object> hints);
	}

	internal interface IBarcodeRenderer<out TOutput>
	{
		TOutput Render(iodifi matrix, BarcodeFormat format, string content);
		TOutput Render(iodifi matrix, BarcodeFormat format, string content, EncodingOptions options);
	}

	internal enum StateKind
	{
		State0 = 0,
		State1 = 1,
		State2 = 2,
		State3 = 3,
		State4 = 4,
		State5 = 5,
		State6 = 6,
	}

	internal interface IWritableItem
	{
		int Size { get; }
		void AppendTo(iodiev buffer);
	}

	internal enum ModeKind
	{
		Mode0 = 0,
		Mode1 = 1,
		Mode2 = 2,
		Mode3 = 3,
		Mode4 = 4,
		Mode5 = 5,
		Mode6 = 6,
		Mode7 = 7,
		Mode8 = 8,
		Mode9 = 9,
		Mode10 = 10,
		Mode11 = 11,
	}

	internal struct IntPair
	{
		public int First;
		public int Second;
	}

	internal sealed partial class PushbackStream : ioddan
	{
		/// <summary>
		/// Returns the byte held in wfrjey once, with -1 meaning none is held, then clears it so
		/// that later reads go to the base stream.
		/// </summary>
		public override int ReadByte()
		{
			if (wfrjey != -1)
			{
				int value = wfrjey;
				wfrjey = -1;
				return value;
			}
			return base.ReadByte();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// A held byte is returned alone even when count asks for more, so callers must loop to
			// fill the buffer; when count is 0 the held byte stays and the base stream handles the
			// call.
			if (wfrjey != -1 && count > 0)
			{
				buffer[offset] = (byte)wfrjey;
				wfrjey = -1;
				return 1;
			}
			return base.Read(buffer, offset, count);
		}
	}

	internal partial class KeyParametersBase : iodcut
	{
		public iodcvv Parameters
		{
			get { return ephidr; }
		}

		/// <summary>
		/// Matches by reference first, then requires a KeyParametersBase and compares the shared
		/// parameters.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == (object)this)
				return true;
			KeyParametersBase other = obj as KeyParametersBase;
			if (other == null)
				return false;
			return HasSameParameters(other);
		}

		protected bool HasSameParameters(KeyParametersBase other)
		{
			// object.Equals treats two null ephidr values as equal; fdonim is consulted only after
			// the parameters match.
			if (object.Equals(ephidr, other.ephidr))
				return fdonim(other);
			return false;
		}

		public override int GetHashCode()
		{
			// Starts from the base hash and mixes in ephidr only when it is present, so a null
			// ephidr leaves the base hash unchanged.
			int hash = base.GetHashCode();
			if (ephidr != null)
				hash ^= ephidr.GetHashCode();
			return hash;
		}
	}

	internal sealed partial class PublicKeyParameters : KeyParametersBase
	{
		public iodcsq PublicValue
		{
			get { return ephids; }
		}

		public override bool Equals(object obj)
		{
			if (obj == (object)this)
				return true;
			PublicKeyParameters other = obj as PublicKeyParameters;
			if (other == null)
				return false;
			return HasSamePublicValue(other);
		}

		private bool HasSamePublicValue(PublicKeyParameters other)
		{
			// Compares the public value first and falls back to the shared parameter check only on
			// a match.
			if (ephids.Equals(other.ephids))
				return HasSameParameters(other);
			return false;
		}

		public override int GetHashCode()
		{
			// XOR of the public value's hash with the base hash, so equal values and parameters
			// give equal hashes.
			return ephids.GetHashCode() ^ base.GetHashCode();
		}
	}

	internal sealed partial class PrivateKeyParameters : KeyParametersBase
	{
		public iodcsq PrivateValue
		{
			get { return ephidt; }
		}

		public override bool Equals(object obj)
		{
			if (obj == (object)this)
				return true;
			PrivateKeyParameters other = obj as PrivateKeyParameters;
			if (other == null)
				return false;
			return HasSamePrivateValue(other);
		}

		private bool HasSamePrivateValue(PrivateKeyParameters other)
		{
			// Compares the private value before the shared parameter check.
			if (ephidt.Equals(other.ephidt))
				return HasSameParameters(other);
			return false;
		}

		public override int GetHashCode()
		{
			return ephidt.GetHashCode() ^ base.GetHashCode();
		}
	}

	internal sealed class DerObjectWriter : iodcyv
	{
		[Obsolete("Use version taking an Asn1Encodable arg instead")]
		public override void phqspz(object obj)
		{
			if (obj == null)
			{
				daaxmv();
				return;
			}
			if (obj is iodcxf)
			{
				((iodcxf)obj).wiyfce(this);
				return;
			}
			if (obj is iodcxa)
			{
				((iodcxa)obj).yljvci().wiyfce(this);
				return;
			}
			throw new IOException(ioddbf.ucsqxp(iodiio.agynar("ݫݦݮݡݧݰܤݪݫݰܤ݆ݡݶ݁ݪݧݫݠݥݦݨݡ", 60563), iodiil.agynah(1910)));
		}
	}
}
