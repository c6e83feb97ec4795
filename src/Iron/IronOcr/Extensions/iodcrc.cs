/*
 * Generates, serializes and uses key pairs to sign byte data and check those signatures. The
 * settings object supplies the parameters used by key generation, signing and verification.
 * DeserializeKeys replaces those settings with ones chosen by the key type stored in the blob, so
 * later calls on the same instance use the restored settings. Sign hashes the data, signs the hash
 * with randomness replayed from the settings, and returns only one of the two signature values.
 * Verify rebuilds the other value from the settings.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class SignatureProvider
    {
        /// <summary>
        /// Shared source of randomness, read only by GenerateKeys.
        /// </summary>
        private readonly iodcus random;
        private iodclp settings;
        public iodclp Settings => settings;

        public SignatureProvider(iodclp keySettings)
        {
            random = new iodcus();
            settings = keySettings;
        }

        /// <summary>
        /// Writes an Int16 key type, then the public key as an Int32 length and its bytes, then the
        /// private key in the same form. When wiiufm is null or empty, the private block is left
        /// out, and DeserializeKeys detects this when the data runs out.
        /// </summary>
        public byte[] SerializeKeys(iodcrb keys)
        {
            using (var stream = new MemoryStream())
            {
                using (var binaryWriter = new BinaryWriter(stream))
                {
                    binaryWriter.Write((short) settings.tusjfr);
                    var encoding = new iodcrf();
                    var publicKey = encoding.nfwqaq(keys.wiiufl);
                    binaryWriter.Write(publicKey.Length);
                    binaryWriter.Write(publicKey);
                    if (string.IsNullOrEmpty(keys.wiiufm)) 
                        return stream.ToArray();
                    var privateKey = encoding.nfwqaq(keys.wiiufm);
                    binaryWriter.Write(privateKey.Length);
                    binaryWriter.Write(privateKey);
                }

                return stream.ToArray();
            }
        }

        public iodcrb DeserializeKeys(byte[] data)
        {
            var keys = new iodcrb();
            using (var memoryStream = new MemoryStream(data))
            {
                using (var binaryReader = new BinaryReader(memoryStream))
                {
                    // Reads fields in the same order SerializeKeys writes them; any change to one
                    // layout must be made in the other.
                    var keyType = (iodclw) binaryReader.ReadInt16();
                    var encoding = new iodcrf();
                    var publicKeyLength = binaryReader.ReadInt32();
                    var publicKey = new byte[publicKeyLength];
                    binaryReader.Read(publicKey, iodiil.agynah(1), publicKeyLength);
                    keys.wiiufl = encoding.nfwqar(publicKey);
                    // Replaces the instance settings with those for the stored key type, which
                    // affects every later GenerateKeys, Sign and Verify call.
                    settings = iodclq.fufpfp(keyType);
                    // Bytes left after the public block mean a private block follows. For a
                    // public-only blob, wiiufm is left unset.
                    if (memoryStream.Position < data.Length)
                    {
                        var privateKeyLength = binaryReader.ReadInt32();
                        var privateKey = new byte[privateKeyLength];
                        binaryReader.Read(privateKey, iodiil.agynah(1), privateKeyLength);
                        keys.wiiufm = encoding.nfwqar(privateKey);
                    }
                }
            }

            return keys;
        }

        /// <summary>
        /// Builds a new pair from the settings parameters and the shared random source. Both keys
        /// are encoded as strings with iodcrf, the same encoding that SerializeKeys decodes back to
        /// bytes.
        /// </summary>
        public iodcrb GenerateKeys()
        {
            var generator = new iodcwm();
            generator.yvkfph(new iodcwe(settings.tusjfu, random));
            var keyPair = generator.yvkfpi();
            var keys = new iodcrb();
            var encoding = new iodcrf();
            keys.wiiufm = encoding.nfwqar(((iodcwg) keyPair.pbfttd).kgiktu.bkhjnz());
            keys.wiiufl = encoding.nfwqar(((iodcwh) keyPair.pbfttc).ywrlxs.trwjra());
            return keys;
        }

        public byte[] Sign(string privateKey, byte[] data)
        {
            if (privateKey == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("aql", 63374), iodiil.agynah(1360)));
            }

            // A null key throws ArgumentNullException above, and an empty key falls through to the
            // ArgumentException at the end.
            if (privateKey.Length != 0)
            {
                var encoding = new iodcrf();
                var privateKeyParameters = new iodcwg(new iodcsq(encoding.nfwqaq(privateKey)), settings.tusjfu);
                var seeds = new byte[iodiil.agynah(0)][];
                seeds[iodiil.agynah(1)] = settings.tusjfs;
                // The signer draws its randomness from seed bytes fixed by the settings, so the
                // same key and data always give the same signature.
                iodcus fixedRandom = FixedRandom.Create(seeds);
                var parameters = new iodcwc(privateKeyParameters, fixedRandom);
                var signer = new iodcvt();
                signer.kbxjdr(iodiil.agynah(0) != 0, parameters);
                var digest = new iodcwv();
                digest.ybkjlb(data, iodiil.agynah(1), data.Length);
                var hash = new byte[iodiil.agynah(3)];
                digest.ybkjlc(hash, iodiil.agynah(1));
                var signature = signer.kbxjds(hash);
                // The signer yields two values. The first must match settings.tusjfv, or signing
                // throws. Only the second is returned, so callers never carry the first value.
                if (encoding.nfwqar(signature[iodiil.agynah(1)].bkhjnz()) == settings.tusjfv)
                {
                    return signature[iodiil.agynah(0)].bkhjnz();
                }

                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("sqoola‒nms!lsq→moo♀‒▼！ ▼溫→溼▬泯▲", 58233), iodiil.agynah(1361)));
            }

            throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 63374), iodiil.agynah(1360)));
        }

        public bool Verify(string publicKey, byte[] data, byte[] signature)
        {
            if (publicKey == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 58078), iodiil.agynah(1362)));
            }

            if (publicKey.Length != 0)
            {
                if (data != null)
                {
                    if (signature != null)
                    {
                        var encoding = new iodcrf();
                        // Turns the decoded public key bytes into key parameters through the
                        // settings before building the verifier.
                        var publicKeyParameters = new iodcwh(settings.tusjft.xvsvcl(encoding.nfwqaq(publicKey)), settings.tusjfu);
                        var signer = new iodcvt();
                        signer.kbxjdr(iodiil.agynah(1) != 0, publicKeyParameters);
                        var digest = new iodcwv();
                        digest.ybkjlb(data, iodiil.agynah(1), data.Length);
                        var hash = new byte[iodiil.agynah(3)];
                        digest.ybkjlc(hash, iodiil.agynah(1));
                        // Supplies the settings value as the first signature value, since Sign
                        // kept only the second.
                        return signer.kbxjdt(hash, new iodcsq(encoding.nfwqaq(settings.tusjfv)), new iodcsq(signature));
                    }

                    throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("ooⱯ→░◄！ !2▬↕", 62700), iodiil.agynah(1364)));
                }

                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("‒ ▲▶ ! !21▬", 57667), iodiil.agynah(1363)));
            }

            throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 58078), iodiil.agynah(1362)));
        }
    }
    /// <summary>
    /// Replays a fixed byte array as random output. The position carries over between calls, so
    /// each read continues where the previous one stopped. A read past the end of the array makes
    /// Array.Copy throw.
    /// </summary>
    internal sealed class FixedRandom : iodcus
    {
        private byte[] bytes;
        private int position;
        private FixedRandom(byte[] source) => bytes = source;
        public override void NextBytes(byte[] buffer)
        {
            Array.Copy(bytes, position, buffer, iodiil.agynah(1), buffer.Length);
            position += buffer.Length;
        }
        public override void NextBytes(byte[] buffer, int offset, int count)
        {
            Array.Copy(bytes, position, buffer, offset, count);
            position += count;
        }
    }
}
