/*
 * Builds and checks PDF signatures. CreateContainer maps a sub-filter name to a digest algorithm,
 * an encoding and a flag for a new rdlfot. SignDocument feeds the byte ranges of a document into
 * that container, encodes the result with EncodeSignature and writes it as hexadecimal text into
 * the document. VerifySignatures re-hashes each container's ranges with HashByteRanges and asks
 * the container whether it holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Iron.Ocr.Extensions
{
    internal class PdfSignatureBuilder
    {
        internal static byte[] CreateSignature(AsymmetricKeyParameter privateKey, X509Certificate[] chain,
            string subFilter, string argument, out string encoding)
        {
            rdlfot container = CreateContainer(privateKey, chain, subFilter, out encoding);
            byte[] signature = EncodeSignature(container, subFilter, encoding, argument);

            return signature;
        }

        internal static byte[] SignDocument(byte[] document, rdlfnh signer, int[] byteRange)
        {
            X509Certificate2 certificate = signer.vjmndf;
            // The certificate must carry an accessible private key, because GetKeyPair converts it
            // into the BouncyCastle key used for signing.
            AsymmetricKeyParameter privateKey = DotNetUtilities.GetKeyPair(certificate.PrivateKey)
                .Private;
            X509Certificate bouncyCertificate = DotNetUtilities.FromX509Certificate(certificate);
            string subFilter = rdlfrj.ifhtly(10939);
            AsymmetricKeyParameter key = privateKey;

            X509Certificate[] chain = new X509Certificate[rdlfrk.ifhtmb(0)];
            chain[rdlfrk.ifhtmb(1)] = bouncyCertificate;
            rdlfot container = CreateContainer(key, chain, subFilter, out string encoding);

            // The stream yields only bytes inside byteRange, so any bytes between the ranges are
            // never fed to the container.
            using (ByteRangeStream stream = new ByteRangeStream(document, byteRange))
            {
                byte[] buffer = new byte[rdlfrk.ifhtmb(35)];

                int read = rdlfrk.ifhtmb(1);

                // Chunks are pushed into the container until the stream stops returning data.
                while ((read = stream.Read(buffer, rdlfrk.ifhtmb(1), buffer.Length)) > rdlfrk.ifhtmb(1))
                {
                    container.dtduxh(buffer, rdlfrk.ifhtmb(1), read);
                }
            }

            byte[] signature = EncodeSignature(container, subFilter, encoding, signer.lvvpta);
            string hex = ToHex(signature);
            byte[] hexBytes = Encoding.ASCII.GetBytes(hex);

            // The hex text overwrites the document in place at an offset taken from byteRange, so
            // the returned array is the one passed in. The space at that offset must hold the
            // whole hex string, or Array.Copy throws.
            Array.Copy(hexBytes, rdlfrk.ifhtmb(1), document, byteRange[rdlfrk.ifhtmb(0)] + rdlfrk.ifhtmb(0),
                       hexBytes.Length);

            return document;
        }

        internal static List<rdlfnk> VerifySignatures(List<rdlfot> signatures, byte[] document)
        {
            List<rdlfnk> results = new List<rdlfnk>();

            // One MemoryStream serves every signature, and HashByteRanges seeks before each range,
            // so the position left by the previous signature does not matter.
            using (MemoryStream stream = new MemoryStream(document))
            {
                for (int index = rdlfrk.ifhtmb(1); index < signatures.Count; index = index + rdlfrk.ifhtmb(0))
                {
                    rdlfot signature = signatures[index];
                    HashByteRanges(signature, stream);
                    bool valid = signature.dtduxi();
                    // The string slots are filled with empty strings, and validity comes only from
                    // dtduxi after the ranges have been hashed.
                    rdlfnk result = new rdlfnk("", signature.kmajay, signature.kmajat, signature.kmajar, "", signature.kmajav, valid);
                    results.Add(result);
                }
            }

            return results;
        }

        internal static rdlfot CreateContainer(AsymmetricKeyParameter privateKey, X509Certificate[] chain, string subFilter,
            out string encoding)
        {
            string digestAlgorithm;
            bool hasRsaData;
            // Only three sub-filter values are recognised. The first two share one digest
            // algorithm and differ in encoding and flag, and any other value throws
            // NotSupportedException with the value in its message.
            if (subFilter == rdlfrj.ifhtly(10887))
            {
                digestAlgorithm = rdlfrj.ifhtly(11079);
                encoding = rdlfrj.ifhtly(11047);
                hasRsaData = rdlfrk.ifhtmb(1) != 0;
            }
            else if (subFilter == rdlfrj.ifhtly(11116))
            {
                digestAlgorithm = rdlfrj.ifhtly(11079);
                encoding = rdlfrj.ifhtly(11026);
                hasRsaData = rdlfrk.ifhtmb(0) != 0;
            }
            else
            {
                if (subFilter != rdlfrj.ifhtly(11088))
                {
                    throw new NotSupportedException(rdlfrj.ifhtly(11221) + subFilter + rdlfrj.ifhtly(11208));
                }

                digestAlgorithm = rdlfrj.ifhtly(11010);
                encoding = rdlfrj.ifhtly(11257);
                hasRsaData = rdlfrk.ifhtmb(1) != 0;
            }

            rdlfot container = new rdlfot(privateKey, chain, digestAlgorithm, hasRsaData);

            return container;
        }

        internal static byte[] EncodeSignature(rdlfot container, string subFilter, string encoding, string argument)
        {
            byte[] encoded;

            // One encoding value selects dtduxo, and every other value goes through dtduxp, which
            // is the only path that uses argument.
            if (encoding == rdlfrj.ifhtly(11158))
            {
                encoded = container.dtduxo();
            }
            else
            {
                encoded = container.dtduxp(argument);
            }

            byte[] signature = encoded;
            int totalLength = signature.Length;
            int padding;
            // The padding count depends only on the sub-filter, and every pad byte gets the same
            // fixed value appended after the encoded signature.
            if (subFilter == rdlfrj.ifhtly(10353))
            {
                padding = rdlfrk.ifhtmb(1);
            }
            else
            {
                padding = rdlfrk.ifhtmb(25);
            }

            int paddingLength = padding;
            totalLength = totalLength + paddingLength;
            byte[] result = new byte[totalLength];

            Array.Copy(signature, result, signature.Length);

            for (int index = signature.Length; index < totalLength; index = index + rdlfrk.ifhtmb(0))
            {
                result[index] = (byte) rdlfrk.ifhtmb(1);
            }

            return result;
        }

        internal static void HashByteRanges(rdlfot container, Stream stream)
        {
            byte[] buffer = new byte[rdlfrk.ifhtmb(35)];

            // The indexer expression also advances index, so each pass reads an offset and then
            // the entry after it as a length, consuming the array in pairs.
            for (int index = rdlfrk.ifhtmb(1); index < container.kmajbc.Length; index = index + rdlfrk.ifhtmb(0))
            {
                int start = container.kmajbc[index];
                int remaining = container.kmajbc[index = index + rdlfrk.ifhtmb(0)];
                stream.Seek(start, (SeekOrigin) rdlfrk.ifhtmb(1));

                while (remaining > rdlfrk.ifhtmb(1))
                {
                    int read = stream.Read(buffer, rdlfrk.ifhtmb(1), Math.Min(remaining, buffer.Length));

                    // A short or empty read ends the range early, so a document shorter than its
                    // ranges stops hashing instead of looping forever.
                    if (read <= rdlfrk.ifhtmb(1))
                    {
                        break;
                    }

                    remaining = remaining - read;
                    container.dtduxh(buffer, rdlfrk.ifhtmb(1), read);
                }
            }
        }

        internal static string ToHex(byte[] bytes)
        {
            // Capacity is set to a multiple of the byte count, reserving room for every formatted
            // byte up front.
            StringBuilder builder = new StringBuilder(bytes.Length * rdlfrk.ifhtmb(7));

            foreach (byte value in bytes)
            {
                builder.AppendFormat(rdlfrj.ifhtly(10321), value);
            }

            return builder.ToString();
        }
    }
}
