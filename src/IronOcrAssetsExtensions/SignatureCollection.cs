using System.Collections.Generic;
using System.Text;

namespace IronOcr.Assets.Extensions;

/// <summary>
/// Signature collection.
/// </summary>
internal sealed class SignatureCollection
{
	private List<string> signatures;

	private List<SignatureSegment> segments;

	/// <summary>
	/// Signatures.
	/// </summary>
	public List<string> Signatures
	{
		get
		{
			return signatures;
		}
		set
		{
			signatures = value;
		}
	}

	/// <summary>
	/// Segments.
	/// </summary>
	public List<SignatureSegment> Segments
	{
		get
		{
			return segments;
		}
		set
		{
			segments = value;
		}
	}

	public SignatureCollection()
	{
		Segments = new List<SignatureSegment>(18);
	}

	/// <summary>
	/// Returns whether a buffer matches every segment of this instance.
	/// </summary>
	/// <param name="buffer">Buffer.</param>
	public bool IsMatch(byte[] buffer)
	{
		foreach (SignatureSegment segment in Segments)
		{
			if (buffer.Length < segment.Offset + segment.Length)
			{
				return false;
			}
			if (segment.Value != Encoding.ASCII.GetString(buffer, segment.Offset, segment.Length))
			{
				return false;
			}
		}
		return true;
	}
}
