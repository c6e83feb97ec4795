/*
 * Loads an RSA key pair from one of three sources (a key container, a certificate file or byte
 * array opened with a password, or a raw key blob) and turns it into an RSA object. Every source
 * ends as a blob that Read parses into the nine byte-array fields. Create picks the source and
 * wraps any failure. ToRsa copies the parsed fields into RSAParameters, so Read must have run
 * first.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace IronOcr.Extensions;

internal sealed class StrongNameKeyPair
{
    private byte[] publicKey;

    private byte[] exponent;

    private byte[] modulus;

    private byte[] prime1;

    private byte[] prime2;

    private byte[] exponent1;

    private byte[] exponent2;

    private byte[] coefficient;

    private byte[] privateExponent;

    /// <summary>
    /// A null or empty keyContainer sends the call to FromFile, so when both keyContainer and
    /// keyFile are empty the result is null and no exception is thrown.
    /// </summary>
    public static StrongNameKeyPair Create(string keyContainer, string keyFile, string password)
    {
        try
        {
            if (string.IsNullOrEmpty(keyContainer))
            {
                return FromFile(keyFile, password);
            }

            return FromKeyContainer(keyContainer);
        }
        catch (Exception innerException)
        {
            // Any failure from either branch, including the InvalidOperationException that Read
            // throws, is rethrown with the original kept as the inner exception.
            throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 63666), iodiil.agynah(1136)), innerException);
        }
    }

    /// <summary>
    /// A non-null password means the file is imported as a certificate. A null password means the
    /// file is read directly as a key blob. A null or empty path returns null.
    /// </summary>
    public static StrongNameKeyPair FromFile(string path, string password)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }

        // An empty-string password still takes the certificate branch; only null skips it.
        if (password != null)
        {
            X509Certificate2 x509Certificate = new X509Certificate2();
            x509Certificate.Import(path, password, (X509KeyStorageFlags)iodiil.agynah(8));
            RSACryptoServiceProvider rSACryptoServiceProvider = x509Certificate.PrivateKey as RSACryptoServiceProvider;
            // Import can succeed with a private key of another type or with none; both cases end
            // here as an ArgumentException.
            if (rSACryptoServiceProvider == null)
            {
                throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 59144), iodiil.agynah(1137)), ioddbf.ucsqxp(iodiio.agynar("", 62740), iodiil.agynah(1138)));
            }

            // The exported CSP blob is parsed by the byte-array constructor, so it must pass the
            // same header checks as a raw blob.
            return new StrongNameKeyPair(rSACryptoServiceProvider.ExportCspBlob(iodiil.agynah(0) != 0));
        }

        return new StrongNameKeyPair(path);
    }

    public static StrongNameKeyPair FromBytes(byte[] data, string password)
    {
        // Both branches of the body return, so the loop runs at most once and works as a
        // null-or-empty check; such input returns null.
        while (data != null && data.Length != 0)
        {
            if (password != null)
            {
                X509Certificate2 x509Certificate = new X509Certificate2();
                x509Certificate.Import(data, password, (X509KeyStorageFlags)iodiil.agynah(8));
                RSACryptoServiceProvider rSACryptoServiceProvider = x509Certificate.PrivateKey as RSACryptoServiceProvider;
                if (rSACryptoServiceProvider == null)
                {
                    throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 58970), iodiil.agynah(1139)), ioddbf.ucsqxp(iodiio.agynar("", 62908), iodiil.agynah(670)));
                }

                return new StrongNameKeyPair(rSACryptoServiceProvider.ExportCspBlob(iodiil.agynah(0) != 0));
            }

            return new StrongNameKeyPair(data);
        }

        return null;
    }

    /// <summary>
    /// Only null is rejected here; an empty name is passed on to OpenKeyContainer.
    /// </summary>
    public static StrongNameKeyPair FromKeyContainer(string containerName)
    {
        if (containerName == null)
        {
            return null;
        }

        return new StrongNameKeyPair(OpenKeyContainer(containerName).ExportCspBlob(iodiil.agynah(0) != 0));
    }

    /// <summary>
    /// Opens the named container with provider type, flags and key number taken from fixed values;
    /// the caller gets the provider and exports its blob at once.
    /// </summary>
    private static RSACryptoServiceProvider OpenKeyContainer(string containerName)
    {
        return new RSACryptoServiceProvider(new CspParameters(iodiil.agynah(0))
        {
            Flags = (CspProviderFlags)iodiil.agynah(0),
            KeyContainerName = containerName,
            KeyNumber = iodiil.agynah(11)
        });
    }

    public StrongNameKeyPair()
    {
    }

    public StrongNameKeyPair(byte[] data)
    {
        Read(new BinaryReader(new MemoryStream(data)));
    }

    /// <summary>
    /// The using declaration closes the file when the constructor returns, after Read has consumed
    /// it.
    /// </summary>
    public StrongNameKeyPair(string path)
    {
        using FileStream fileStream = File.OpenRead(path);
        Read(new BinaryReader(fileStream));
    }

    /// <summary>
    /// Checks two header bytes and two 32-bit header values, discarding the 16-bit field between
    /// them, and throws on any mismatch. It then reads the key parts in a fixed order that the blob
    /// layout dictates.
    /// </summary>
    public void Read(BinaryReader reader)
    {
        try
        {
            this.publicKey = null;
            if (reader.ReadByte() != iodiil.agynah(18))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 58693), iodiil.agynah(1140)));
            }

            if (reader.ReadByte() != iodiil.agynah(11))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 60026), iodiil.agynah(1141)));
            }

            reader.ReadUInt16();
            if (reader.ReadUInt32() != iodiil.agynah(1130))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 62429), iodiil.agynah(1142)));
            }

            if (reader.ReadUInt32() != iodiil.agynah(1143))
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 63389), iodiil.agynah(1144)));
            }

            // num sets every following length. The modulus and private exponent use num2, and the
            // five CRT parts share num3, so a wrong num shifts every later field.
            uint num = reader.ReadUInt32();
            this.exponent = iodcql.csihfk(reader, iodiil.agynah(8));
            int num2 = (int)(num / (uint)iodiil.agynah(9));
            int num3 = (int)(num / (uint)iodiil.agynah(13));
            this.modulus = iodcql.csihfk(reader, num2);
            this.prime1 = iodcql.csihfk(reader, num3);
            this.prime2 = iodcql.csihfk(reader, num3);
            this.exponent1 = iodcql.csihfk(reader, num3);
            this.exponent2 = iodcql.csihfk(reader, num3);
            this.coefficient = iodcql.csihfk(reader, num3);
            this.privateExponent = iodcql.csihfk(reader, num2);
        }
        catch (IOException innerException)
        {
            // A truncated blob raises EndOfStreamException, an IOException, and ends up here. The
            // header-check exceptions are not IOExceptions, so they pass through without being
            // wrapped again.
            throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 57468), iodiil.agynah(1145)), innerException);
        }
    }

    /// <summary>
    /// The caller owns the returned provider and must dispose it.
    /// </summary>
    public RSA ToRsa()
    {
        RSAParameters parameters = default(RSAParameters);
        parameters.Exponent = exponent;
        parameters.Modulus = modulus;
        parameters.P = prime1;
        parameters.Q = prime2;
        parameters.DP = exponent1;
        parameters.DQ = exponent2;
        parameters.InverseQ = coefficient;
        parameters.D = privateExponent;
        RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();
        // If ImportParameters rejects the parameters, the new provider is disposed before the
        // exception is rethrown, so nothing leaks.
        try
        {
            rSACryptoServiceProvider.ImportParameters(parameters);
            return rSACryptoServiceProvider;
        }
        catch
        {
            ((IDisposable)rSACryptoServiceProvider).Dispose();
            throw;
        }
    }
}
