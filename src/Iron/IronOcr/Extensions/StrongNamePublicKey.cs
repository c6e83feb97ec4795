/*
 * Parses and rebuilds a public-key blob: an outer header holding signature and hash algorithm
 * values and a length, then an inner header, the exponent and the modulus. Read checks the header
 * constants, and Build writes the same constants back. ToArray and ToString rebuild the blob from
 * the parsed fields, so a parsed key round-trips through Build.
 */
using System;
using System.IO;

namespace IronOcr.Extensions;

internal sealed class StrongNamePublicKey
{
    /// <summary>
    /// Kept as read so that ToArray can write the same outer header back.
    /// </summary>
    private uint signatureAlgorithm;

    private uint hashAlgorithm;

    private byte[] modulus;

    private byte[] exponent;

    public byte[] Modulus => modulus;

    public byte[] Exponent => exponent;

    public StrongNamePublicKey()
    {
    }

    public StrongNamePublicKey(byte[] data)
    {
        Read(new BinaryReader(new MemoryStream(data)));
    }

    private void Read(BinaryReader reader)
    {
        try
        {
            signatureAlgorithm = reader.ReadUInt32();
            hashAlgorithm = reader.ReadUInt32();
            // The stored length is ignored on read; Build recomputes it from the modulus length.
            reader.ReadInt32();
            if (reader.ReadByte() != iodiil.agynah(7))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61191), iodiil.agynah(964)));
            }

            if (reader.ReadByte() != iodiil.agynah(11))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61810), iodiil.agynah(1129)));
            }

            reader.ReadUInt16();
            // This is the same value Build requires of signatureAlgorithm and writes in this
            // position.
            if (reader.ReadUInt32() != iodiil.agynah(1130))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 59501), iodiil.agynah(1131)));
            }

            if (reader.ReadUInt32() != iodiil.agynah(1132))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61718), iodiil.agynah(1133)));
            }

            // num relates to the modulus length by a fixed divisor. Build writes modulus.Length
            // times that divisor here, so Read gets back the same modulus length.
            uint num = reader.ReadUInt32();
            exponent = iodcql.csihfk(reader, iodiil.agynah(8));
            modulus = iodcql.csihfk(reader, (int)(num / (uint)iodiil.agynah(9)));
        }
        catch (IOException innerException)
        {
            // Truncated input becomes an InvalidOperationException with the IOException kept as
            // its cause.
            throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61435), iodiil.agynah(1134)), innerException);
        }
    }

    public byte[] ToArray()
    {
        return Build(signatureAlgorithm, hashAlgorithm, modulus, exponent);
    }

    /// <summary>
    /// Rejects any signatureAlgorithm but one value, and writes that value in both headers. A null
    /// modulus fails at modulus.Length. The exponent is written before the modulus, the order Read
    /// expects.
    /// </summary>
    internal static byte[] Build(uint signatureAlgorithm, uint hashAlgorithm, byte[] modulus, byte[] exponent)
    {
        if (signatureAlgorithm != iodiil.agynah(1130))
        {
            throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 57723), iodiil.agynah(1135)));
        }

        MemoryStream memoryStream = new MemoryStream();
        BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
        binaryWriter.Write(signatureAlgorithm);
        binaryWriter.Write(hashAlgorithm);
        binaryWriter.Write(iodiil.agynah(3) + modulus.Length);
        binaryWriter.Write((byte)iodiil.agynah(7));
        binaryWriter.Write((byte)iodiil.agynah(11));
        binaryWriter.Write((ushort)iodiil.agynah(1));
        binaryWriter.Write(signatureAlgorithm);
        binaryWriter.Write((uint)iodiil.agynah(1132));
        binaryWriter.Write(modulus.Length * iodiil.agynah(9));
        iodcql.csihfl(binaryWriter, exponent);
        iodcql.csihfl(binaryWriter, modulus);
        return memoryStream.ToArray();
    }

    public override string ToString()
    {
        // Renders the rebuilt blob, not the raw input bytes, so bytes that Read ignored do not
        // appear.
        return iodcql.csihfi(ToArray(), iodiil.agynah(1) != 0);
    }
}
