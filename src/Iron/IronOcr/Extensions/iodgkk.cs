/*
 * Holds one image's bytes as chunks, together with its size and resolutions, and writes them to a
 * stream as a keyed header followed by the data. The constructor checks the format code from an
 * iodgfx source and copies its dimensions. It then calls ReadImageData to collect the bytes.
 * skqxau and skqxav can change the color-space code and turn on an outer wrapper before xrmycy
 * writes. xrmycy writes either the raw chunks after their total from GetDataLength, or every byte
 * re-encoded by WriteHexData, as a setting reached through irxjpl decides.
 */
using System.IO;
namespace IronOcr.Extensions;
internal sealed class iodgkk : iodgid
{
  private const int Reserved = 15;
  private static readonly byte[] SubtypeBytes;
  private static readonly byte[] LengthKeyBytes;
  private static readonly byte[] TypeBytes;
  private static readonly byte[] HeightKeyBytes;
  private static readonly byte[] FilterBytesFirst;
  private static readonly byte[] FilterBytesSecond;
  private static readonly byte[] VerticalResolutionKeyBytes;
  private static readonly byte[] HorizontalResolutionKeyBytes;
  private static readonly byte[] HorizontalScaleKeyBytes;
  private static readonly byte[] VerticalScaleKeyBytes;
  private static readonly byte[] WidthKeyBytes;
  private static readonly byte[] FilterBytesThird;
  /// <summary>
  /// Lookup table for WriteHexData, with one fixed-width entry per masked byte value; agynah(11)
  /// serves as both the entry width and the count written.
  /// </summary>
  public static readonly byte[] irxjzr;
  /// <summary>
  /// Not readonly because skqxau can replace the value copied from the source; xrmycy switches on
  /// it to pick the wrapper prefix.
  /// </summary>
  private int colorSpace;
  private readonly float height;
  /// <summary>
  /// Image bytes as returned by the iodglg buffer in ReadImageData; both write paths and
  /// GetDataLength walk every chunk in order.
  /// </summary>
  private readonly byte[][] dataChunks;
  private readonly int imageFormat;
  private readonly float verticalResolution;
  private readonly float horizontalResolution;
  private bool writeWrapper;
  private readonly float width;

  public iodgkk(iodgkv ahma, iodgfx ahmb)
    : base(ahma)
  {
    this.imageFormat = ahmb.cpgnhg;
    // Only these five format codes pass; any other fails construction before data is read, so
    // later branches on imageFormat only see them.
    if (this.imageFormat != iodiil.agynah(0)
        && this.imageFormat != iodiil.agynah(11)
        && this.imageFormat != iodiil.agynah(8)
        && this.imageFormat != iodiil.agynah(6)
        && this.imageFormat != iodiil.agynah(7))
    {
      throw new iodgfj(iodiio.agynar("", 63224));
    }
    this.colorSpace = ahmb.cpgngm;
    this.width = ahmb.wfwdtv;
    this.height = ahmb.pjknfl;
    this.horizontalResolution = ahmb.cpgnhi;
    this.verticalResolution = ahmb.cpgnhh;
    // Runs last because ReadImageData branches on imageFormat, which must already be set.
    this.dataChunks = this.ReadImageData(ahmb);
  }

  private byte[][] ReadImageData(iodgfx source)
  {
    // Count of leading bytes dropped for the agynah(7) format, whether the bytes come from memory
    // or from a stream.
    int headerLength = iodiil.agynah(92);
    iodglg buffer = new iodglg();
    byte[][] result;
    try
    {
      if (this.imageFormat == iodiil.agynah(8))
      {
        // This format takes its bytes from iodgue.latfuv rather than from the source's own data or
        // URL.
        buffer.aycope(iodgue.latfuv(source));
      }
      else
      {
        byte[] data = source.cpgnhf;
        if (data != null)
        {
          // For this format the in-memory copy starts after the first headerLength bytes.
          if (this.imageFormat == iodiil.agynah(7))
            buffer.Write(data, headerLength, data.Length - headerLength);
          else
            buffer.aycope(data);
        }
        else
        {
          // With no in-memory bytes, the image is read from the source's URL instead.
          Stream stream = iodgey.goplby(source.Url);
          if (this.imageFormat == iodiil.agynah(7))
          {
            // The header is consumed one ReadByte at a time, so the stream need not support
            // seeking; a result below the loop's start value stops the read with IOException.
            for (int skipped = iodiil.agynah(1); skipped < headerLength; skipped += iodiil.agynah(0))
            {
              if (stream.ReadByte() < iodiil.agynah(1))
                throw new IOException(iodiio.agynar("", 61717));
            }
          }
          buffer.aycopk(stream);
          stream.Dispose();
        }
      }
      result = buffer.aycopj();
    }
    catch (IOException ex)
    {
      // I/O failures from any branch surface as iodgfj with the original message, the same type
      // the constructor throws for a bad format.
      throw new iodgfj(ex.Message);
    }
    return result;
  }

  private int GetDataLength()
  {
    // Sum of every chunk length, written as the length value ahead of the raw data in xrmycy.
    int total = iodiil.agynah(1);
    for (int index = iodiil.agynah(1); index < this.dataChunks.Length; index += iodiil.agynah(0))
    {
      total += this.dataChunks[index].Length;
    }
    return total;
  }

  private void WriteHexData(Stream output)
  {
    int lineCount = iodiil.agynah(1);
    for (int chunkIndex = iodiil.agynah(1); chunkIndex < this.dataChunks.Length; chunkIndex += iodiil.agynah(0))
    {
      byte[] chunk = this.dataChunks[chunkIndex];
      for (int index = iodiil.agynah(1); index < chunk.Length; index += iodiil.agynah(0))
      {
        // Masks the byte, multiplies it by the entry width to find its slice of irxjzr and writes
        // that slice.
        output.Write(irxjzr, (chunk[index] & iodiil.agynah(53)) * iodiil.agynah(11), iodiil.agynah(11));
        lineCount += iodiil.agynah(0);
        // After a fixed number of bytes, one separator byte is written and the counter restarts,
        // bounding line length.
        if (lineCount == iodiil.agynah(59))
        {
          output.WriteByte((byte) iodiil.agynah(50));
          lineCount = iodiil.agynah(1);
        }
      }
    }
    // Ends a partly filled last line with the same separator; a full line already got one inside
    // the loop.
    if (lineCount > iodiil.agynah(1))
      output.WriteByte((byte) iodiil.agynah(50));
  }

  /// <summary>
  /// Replaces the color-space code read in the constructor; it only affects output if called before
  /// xrmycy.
  /// </summary>
  public void skqxau(int ahme)
  {
    this.colorSpace = ahme;
  }

  /// <summary>
  /// Turns on the prefix and suffix that xrmycy writes around the object.
  /// </summary>
  public void skqxav(bool ahmf)
  {
    this.writeWrapper = ahmf;
  }

  public override void xrmycy(Stream bljd)
  {
    if (this.writeWrapper)
    {
      bljd.Write(iodgil.irxjqf, iodiil.agynah(1), iodgil.irxjqf.Length);
      // Codes 0 to 3 each pick a prefix; any other code writes none.
      switch (this.colorSpace)
      {
        case 0:
          bljd.Write(iodgiy.gbbegn, iodiil.agynah(1), iodgiy.gbbegn.Length);
          break;
        case 2:
          bljd.Write(iodgiy.gbbego, iodiil.agynah(1), iodgiy.gbbego.Length);
          break;
        case 1:
          bljd.Write(iodgiy.gbbegl, iodiil.agynah(1), iodgiy.gbbegl.Length);
          break;
        case 3:
          bljd.Write(iodgiy.gbbegm, iodiil.agynah(1), iodgiy.gbbegm.Length);
          break;
      }
    }
    bljd.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
    bljd.Write(TypeBytes, iodiil.agynah(1), TypeBytes.Length);
    bljd.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
    bljd.Write(SubtypeBytes, iodiil.agynah(1), SubtypeBytes.Length);
    // Switches on the offset from agynah(0); offsets not listed write no filter bytes.
    switch (this.imageFormat - iodiil.agynah(0))
    {
      case 0:
        bljd.Write(FilterBytesFirst, iodiil.agynah(1), FilterBytesFirst.Length);
        break;
      case 1:
      case 2:
        bljd.Write(FilterBytesSecond, iodiil.agynah(1), FilterBytesSecond.Length);
        break;
      case 3:
      case 5:
        bljd.Write(FilterBytesThird, iodiil.agynah(1), FilterBytesThird.Length);
        break;
    }
    bljd.Write(WidthKeyBytes, iodiil.agynah(1), WidthKeyBytes.Length);
    byte[] number = this.cqxeeu((int) this.width);
    bljd.Write(number, iodiil.agynah(1), number.Length);
    bljd.Write(HeightKeyBytes, iodiil.agynah(1), HeightKeyBytes.Length);
    number = this.cqxeeu((int) this.height);
    bljd.Write(number, iodiil.agynah(1), number.Length);

    // Each scale is resolution divided by size, times agynaj(5), truncated to int.
    if (this.irxjpl.ritapu().amcuxk())
    {
      bljd.Write(HorizontalScaleKeyBytes, iodiil.agynah(1), HorizontalScaleKeyBytes.Length);
      number = this.cqxeeu((int) (iodiil.agynaj(5) * this.horizontalResolution / this.width));
      bljd.Write(number, iodiil.agynah(1), number.Length);
      bljd.Write(VerticalScaleKeyBytes, iodiil.agynah(1), VerticalScaleKeyBytes.Length);
      number = this.cqxeeu((int) (iodiil.agynaj(5) * this.verticalResolution / this.height));
      bljd.Write(number, iodiil.agynah(1), number.Length);
    }

    // One setting writes both resolutions scaled by agynak(3). Otherwise each axis is written only
    // when lcqqwq holds for its size and resolution, or always for format agynah(8), scaled by
    // agynaj(100).
    if (this.irxjpl.ritapu().amcuxg())
    {
      bljd.Write(HorizontalResolutionKeyBytes, iodiil.agynah(1), HorizontalResolutionKeyBytes.Length);
      number = this.cqxeeu((int) (this.horizontalResolution * iodiil.agynak(3)));
      bljd.Write(number, iodiil.agynah(1), number.Length);
      bljd.Write(VerticalResolutionKeyBytes, iodiil.agynah(1), VerticalResolutionKeyBytes.Length);
      number = this.cqxeeu((int) (this.verticalResolution * iodiil.agynak(3)));
      bljd.Write(number, iodiil.agynah(1), number.Length);
    }
    else
    {
      if (iodgee.lcqqwq(this.width, this.horizontalResolution) || this.imageFormat == iodiil.agynah(8))
      {
        bljd.Write(HorizontalResolutionKeyBytes, iodiil.agynah(1), HorizontalResolutionKeyBytes.Length);
        number = this.cqxeeu((int) (this.horizontalResolution * iodiil.agynaj(100)));
        bljd.Write(number, iodiil.agynah(1), number.Length);
      }
      if (iodgee.lcqqwq(this.height, this.verticalResolution) || this.imageFormat == iodiil.agynah(8))
      {
        bljd.Write(VerticalResolutionKeyBytes, iodiil.agynah(1), VerticalResolutionKeyBytes.Length);
        number = this.cqxeeu((int) (this.verticalResolution * iodiil.agynaj(100)));
        bljd.Write(number, iodiil.agynah(1), number.Length);
      }
    }

    // Raw path: separator, length key, total length, irxjpj, then the chunks unchanged.
    if (this.irxjpl.ritapu().amcuxh())
    {
      bljd.WriteByte((byte) iodiil.agynah(50));
      bljd.Write(LengthKeyBytes, iodiil.agynah(1), LengthKeyBytes.Length);
      number = this.cqxeeu(this.GetDataLength());
      bljd.Write(number, iodiil.agynah(1), number.Length);
      bljd.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
      // An iodglg destination takes the whole chunk array through aycopf instead of one Write per
      // chunk.
      if (bljd is iodglg chunkedStream)
      {
        chunkedStream.aycopf(this.dataChunks);
      }
      else
      {
        for (int index = iodiil.agynah(1); index < this.dataChunks.Length; index += iodiil.agynah(0))
        {
          bljd.Write(this.dataChunks[index], iodiil.agynah(1), this.dataChunks[index].Length);
        }
      }
    }
    else
    {
      // Encoded path writes irxjpj with no length key, then every byte through WriteHexData.
      bljd.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
      bljd.WriteByte((byte) iodiil.agynah(50));
      this.WriteHexData(bljd);
    }
    // Both paths close with two irxjph sequences, followed by the optional wrapper suffix and a
    // final separator byte.
    bljd.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
    bljd.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
    if (this.writeWrapper)
    {
      bljd.Write(iodgik.irxjqc, iodiil.agynah(1), iodgik.irxjqc.Length);
    }
    bljd.WriteByte((byte) iodiil.agynah(50));
  }
}
