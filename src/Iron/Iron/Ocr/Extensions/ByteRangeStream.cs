/*
 * Presents selected slices of a byte array as one forward-only, read-only stream. Each start
 * offset in ranges is read together with a length stored after it. Read walks the ranges in order,
 * jumps the position forward to the next range's start when it sits in a gap, and copies no
 * further than that range's end, so one call never spans two ranges. SignDocument drains it to
 * feed the signer only the covered bytes. Seek, Length, Position and the write members do nothing.
 */
namespace Iron.Ocr.Extensions
{using System;
using System.IO;

internal class ByteRangeStream : System.IO.Stream
{private readonly byte[] data;

private readonly int[] ranges;

/// <summary>
/// Current absolute offset into data, which only Read advances; the Position setter and Seek ignore
/// their input.
/// </summary>
private int position;

private readonly byte[] singleByte = new byte[sdruhn.aaxlig(1)];

internal ByteRangeStream(byte[] data, int[] ranges)
{this.data = data;
this.ranges = ranges;
}

public override void Flush()
{
// nothing.
}

public override int Read(byte[] buffer, int offset, int count)
{
if (buffer == null)
{throw new System.ArgumentNullException(sdruhm.aaxlid(50089), sdruhm.aaxlid(50087));
}
if (offset < sdruhn.aaxlig(0) || offset > buffer.Length || count < sdruhn.aaxlig(0) || offset + count > buffer.Length || offset + count < sdruhn.aaxlig(0))
{
throw new System.ArgumentOutOfRangeException(sdruhm.aaxlid(49992), sdruhm.aaxlid(50013));
}
if (count == sdruhn.aaxlig(0))
{
return sdruhn.aaxlig(0);
}
// Once the position reaches the end computed from two trailing elements of ranges, Read returns 0,
// which stops callers' read loops.
if (this.position >= (this.ranges[this.ranges.Length - sdruhn.aaxlig(4)] + this.ranges[this.ranges.Length - sdruhn.aaxlig(1)]))
{
return sdruhn.aaxlig(0);
}
for (int i = sdruhn.aaxlig(0); i < this.ranges.Length; i += sdruhn.aaxlig(4))
{
int start = this.ranges[i];
int end = start + this.ranges[i + sdruhn.aaxlig(1)];
// A position that falls before this range, in the gap after the previous one, moves to this
// range's start, so gap bytes are skipped and never returned.
if (this.position < start)
{
this.position = start;
}
if (this.position >= start && this.position < end)
{
int length = System.Math.Min(count, end - this.position);
System.Array.Copy((Array)this.data, this.position, (Array)buffer, offset, length);
this.position += length;
return length;
}
}
// This is reached only when the position lies past every range yet below the end check; callers
// that loop while the result is above 0 also stop here.
return -1;
}

public override int ReadByte()
{
int read = this.Read(this.singleByte, sdruhn.aaxlig(0), sdruhn.aaxlig(1));
if (read != sdruhn.aaxlig(1))
{
return -1;
}
return this.singleByte[(sdruhn.aaxlig(0))] & sdruhn.aaxlig(59);
}

public override long Seek(long offset, System.IO.SeekOrigin origin)
{
return sdruhn.aaxlig(0);
}

public override void SetLength(long value)
{
}

public override void Write(byte[] buffer, int offset, int count)
{
}

public override void WriteByte(byte value)
{
}

public override bool CanRead
{
get { return sdruhn.aaxlig(1) != sdruhn.aaxlig(0); }
}

public override bool CanSeek
{
get { return sdruhn.aaxlig(0) != sdruhn.aaxlig(0); }
}

public override bool CanWrite
{
get { return sdruhn.aaxlig(0) != sdruhn.aaxlig(0); }
}

public override long Length
{
get { return sdruhn.aaxlig(0); }
}

public override long Position
{
get { return sdruhn.aaxlig(0); }
set
{
}
}}}
