/*
 * Signs data as a CMS (PKCS#7) SignedData structure using a private key held on a PKCS#11 token,
 * through Net.Pkcs11Interop and BouncyCastle. HsmOrKmsSignerBase stores the token path, PIN and
 * label, then calls the derived Initialize from its constructor. As a result, PKCS11Signer opens
 * its session, logs in and reads the key handle and certificate during construction. Sign wraps
 * the open session and key in a PKCS11ContentSigner, whose buffered stream collects the bytes
 * BouncyCastle needs signed and sends them to the token when the result is requested. The encoded
 * CMS is padded to SignatureSize, hex-formatted between two resource strings and returned as
 * bytes. EmbedSignature copies that result into a caller's buffer, and Dispose logs out and
 * releases the session and library.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.X509;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Abstract base for HSM and KMS-backed signing implementations.
    /// </summary>
    internal abstract class HsmOrKmsSignerBase : IHsmOrKmsSigner, IDisposable
    {
        public string TokenPath { get; set; }
        public string TokenPin { get; set; }
        public string DeviceId { get; set; }
        public X509Certificate SignerCert { get; protected set; }
        public string Algorithm { get; protected set; }
        public string MediaType { get; protected set; }
        public int SignatureSize { get; protected set; }
        public string DisplayName { get; set; }
        public bool IsInitialized { get; protected set; }

        /// <summary>
        /// Initialize runs at the end of this constructor, before any derived constructor body, so
        /// a derived Initialize must not depend on fields that body sets. A failure there escapes
        /// construction and leaves the caller no instance to dispose.
        /// </summary>
        protected HsmOrKmsSignerBase(
            string tokenPath,
            string tokenPin,
            string deviceId,
            string displayName = null)
        {
            TokenPath = tokenPath;
            TokenPin = tokenPin;
            DeviceId = deviceId;
            // Without a display name, a resource prefix plus a fresh GUID is used, so each unnamed
            // signer gets a distinct name.
            DisplayName = displayName ?? StringResources.Get(32192) + Guid.NewGuid().ToString();
            Initialize();
        }

        protected abstract void Initialize();
        protected abstract void Cleanup();

        public abstract System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate();
        public abstract byte[] Sign(byte[] data);
        public abstract bool EmbedSignature(byte[] buffer, byte[] content, int length, int offset);

        /// <summary>
        /// Dispose only forwards to Cleanup; nothing here records whether it has already run.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }
    }

    /// <summary>
    /// PKCS#11 HSM-backed signer implementation using Net.Pkcs11Interop.
    /// </summary>
    internal class PKCS11Signer : HsmOrKmsSignerBase
    {
        private Net.Pkcs11Interop.HighLevelAPI.Pkcs11InteropFactories _factories;
        private Net.Pkcs11Interop.HighLevelAPI.IPkcs11Library _pkcs11Library;
        private Net.Pkcs11Interop.HighLevelAPI.ISlot _slot;
        private Net.Pkcs11Interop.HighLevelAPI.ISession _session;
        private Net.Pkcs11Interop.HighLevelAPI.IObjectHandle _privateKeyHandle;
        /// <summary>
        /// _algorithm and _mechanism are assigned in the constructor body, after Initialize has
        /// already run from the base constructor; only Sign reads them.
        /// </summary>
        private DerObjectIdentifier _algorithm;
        private Net.Pkcs11Interop.Common.CKM _mechanism;

        public PKCS11Signer(
            string pkcs11Library,
            string tokenPin,
            string tokenLabel,
            string displayName,
            string algorithm = "SHA256",
            string mediaType = "RSA")
            : base(pkcs11Library, tokenPin, tokenLabel, displayName)
        {
            // The algorithm and mediaType arguments select the OID and PKCS#11 mechanism used by
            // Sign, while the Algorithm and MediaType properties are set separately from resources
            // in Initialize.
            var (alg, mech) = C2paSigningHelpers.GetAlgorithmInfo(algorithm, mediaType);
            _algorithm = alg;
            _mechanism = mech;
        }

        /// <summary>
        /// Connects to the token in a fixed order: load the library, pick the slot by label, open a
        /// session, log in, then locate the private key and the certificate. IsInitialized is set
        /// only after all of these succeed.
        /// </summary>
        protected override void Initialize()
        {
            Algorithm = StringResources.Get(32148);
            MediaType = StringResources.Get(32164);
            SignatureSize = NumberResources.Get(163);

            _factories = new Net.Pkcs11Interop.HighLevelAPI.Pkcs11InteropFactories();
            _pkcs11Library = _factories.Pkcs11LibraryFactory.LoadPkcs11Library(
                _factories,
                TokenPath,
                (Net.Pkcs11Interop.Common.AppType)NumberResources.Get(0));

            var slots = _pkcs11Library.GetSlotList((Net.Pkcs11Interop.Common.SlotsType)NumberResources.Get(0));
            _slot = null;

            foreach (var slot in slots)
            {
                var tokenInfo = slot.GetTokenInfo();
                // Token labels are trimmed and then compared exactly and case-sensitively with
                // DeviceId; the first matching slot wins.
                if (tokenInfo.Label.Trim() == DeviceId)
                {
                    _slot = slot;
                    break;
                }
            }

            // No slot with the requested label ends initialization with an exception whose message
            // includes that label.
            if (_slot == null)
            {
                throw new Exception(StringResources.Get(32178) + 
                    DeviceId + 
                    StringResources.Get(31834));
            }

            // Any failure from here on runs Cleanup before rethrowing, because the exception
            // escapes the constructor and the caller never gets an object to Dispose.
            try
            {
                _session = _slot.OpenSession((Net.Pkcs11Interop.Common.SessionType)NumberResources.Get(1));
                _session.Login((Net.Pkcs11Interop.Common.CKU)NumberResources.Get(1), TokenPin);

                var keySearchTemplate = new List<Net.Pkcs11Interop.HighLevelAPI.IObjectAttribute>
                {
                    _factories.ObjectAttributeFactory.Create(
                        (Net.Pkcs11Interop.Common.CKA)NumberResources.Get(0), 
                        (Net.Pkcs11Interop.Common.CKO)NumberResources.Get(6)),
                    _factories.ObjectAttributeFactory.Create(
                        (Net.Pkcs11Interop.Common.CKA)NumberResources.Get(1162), 
                        NumberResources.Get(1) != 0)
                };

                var keys = _session.FindAllObjects(keySearchTemplate);
                // When several objects match the key template, only the first one returned is
                // used; finding none is an error.
                _privateKeyHandle = System.Linq.Enumerable.FirstOrDefault(keys);

                if (_privateKeyHandle == null)
                {
                    throw new Exception(StringResources.Get(31848));
                }

                var certSearchTemplate = new List<Net.Pkcs11Interop.HighLevelAPI.IObjectAttribute>
                {
                    _factories.ObjectAttributeFactory.Create(
                        (Net.Pkcs11Interop.Common.CKA)NumberResources.Get(0), 
                        (Net.Pkcs11Interop.Common.CKO)NumberResources.Get(1))
                };

                var certs = _session.FindAllObjects(certSearchTemplate);
                // The certificate taken is the last object matching the class template, chosen
                // independently of which key was picked above.
                var certHandle = System.Linq.Enumerable.LastOrDefault(certs);

                var certValueAttr = _session.GetAttributeValue(
                    certHandle,
                    new List<Net.Pkcs11Interop.Common.CKA>(NumberResources.Get(1)) 
                    { 
                        (Net.Pkcs11Interop.Common.CKA)NumberResources.Get(30) 
                    });

                // The requested attribute value holds the certificate encoding that BouncyCastle's
                // parser reads; an empty value throws before parsing.
                byte[] certBytes = certValueAttr[NumberResources.Get(0)].GetValueAsByteArray();

                if (certBytes == null || certBytes.Length == 0)
                {
                    throw new Exception(StringResources.Get(31766));
                }

                var certParser = new Org.BouncyCastle.X509.X509CertificateParser();
                SignerCert = certParser.ReadCertificate(certBytes);
            }
            catch
            {
                Cleanup();
                throw;
            }
            IsInitialized = NumberResources.Get(1) != 0;
        }

        public override System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate()
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException(StringResources.Get(31938));
            }

            // The BouncyCastle certificate is handed to .NET through its encoded bytes, so each
            // call returns a new X509Certificate2.
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(SignerCert.GetEncoded());
        }

        /// <summary>
        /// Produces a CMS SignedData over data with the token key, carrying the signer certificate
        /// and the default signed attributes. The hardware is reached only when BouncyCastle asks
        /// the content signer for its result.
        /// </summary>
        public override byte[] Sign(byte[] data)
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException(StringResources.Get(31975));
            }

            // A fresh content signer is built per call but reuses the session and key handle
            // opened by Initialize, so the session must still be open.
            var pkcs11ContentSigner = new PKCS11ContentSigner(
                _session,
                _privateKeyHandle,
                _algorithm,
                _mechanism);

            var certStoreParams = new Org.BouncyCastle.X509.Store.X509CollectionStoreParameters(
                new List<X509Certificate> { SignerCert });
            var certStore = Org.BouncyCastle.X509.Store.X509StoreFactory.Create(
                StringResources.Get(31875), 
                certStoreParams);

            var signedAttrGen = new Org.BouncyCastle.Cms.DefaultSignedAttributeTableGenerator();
            var signerInfoGen = new Org.BouncyCastle.Cms.SignerInfoGeneratorBuilder()
                .WithSignedAttributeGenerator(signedAttrGen)
                .Build(pkcs11ContentSigner, SignerCert);

            var cmsGenerator = new Org.BouncyCastle.Cms.CmsSignedDataGenerator();
            cmsGenerator.AddSignerInfoGenerator(signerInfoGen);
            cmsGenerator.AddCertificates(certStore);

            var cmsContent = new Org.BouncyCastle.Cms.CmsProcessableByteArray(data);
            // The boolean passed as the second argument chooses whether data is encapsulated
            // inside the SignedData or left detached.
            var signedData = cmsGenerator.Generate(cmsContent, NumberResources.Get(0) != 0);

            byte[] signatureBytes = signedData.GetEncoded();
            if (signatureBytes is null)
            {
                throw new Exception(StringResources.Get(31906));
            }

            // The encoded CMS is not returned raw; SignatureHelper pads it and wraps it as text
            // bytes.
            return SignatureHelper(signatureBytes, SignatureSize);
        }

        /// <summary>
        /// Embeds the result of Sign in place, so the slot between offset and length must be
        /// exactly as long as that result. For example, offset 100 and length 612 need a 512-byte
        /// result; otherwise nothing is copied and an exception is thrown.
        /// </summary>
        public override bool EmbedSignature(byte[] buffer, byte[] content, int length, int offset)
        {
            byte[] signedSig = Sign(content);
            if (length - offset != signedSig.Length)
            {
                throw new Exception(StringResources.Get(31591));
            }

            Buffer.BlockCopy(signedSig, NumberResources.Get(0), buffer, offset, signedSig.Length);
            return NumberResources.Get(1) != 0;
        }

        /// <summary>
        /// Logout and disposal sit in separate try blocks so that a failed logout still lets the
        /// session and library be released; every error here is swallowed.
        /// </summary>
        protected override void Cleanup()
        {
            try
            {
                _session?.Logout();
            }
            catch
            {
                // Not logged in, e.g. after a wrong PIN
            }

            try
            {
                _session?.Dispose();
                _pkcs11Library?.Dispose();
            }
            catch
            {
                // Best-effort cleanup
            }
        }

        /// <summary>
        /// Copies the CMS bytes into a zero-filled array of signatureSize, formats each byte with a
        /// resource format and wraps the text in resource prefix and suffix strings. For example, a
        /// 3-byte signature with size 5 becomes those three bytes followed by two zero bytes before
        /// formatting. A signature longer than signatureSize makes BlockCopy throw
        /// ArgumentException.
        /// </summary>
        private static byte[] SignatureHelper(byte[] signatureBytes, int signatureSize)
        {
            byte[] paddedSig = new byte[signatureSize];
            Buffer.BlockCopy(signatureBytes, NumberResources.Get(0), paddedSig, NumberResources.Get(0), signatureBytes.Length);

            string placeholder = StringResources.Get(31490) + ByteArrayToHex(paddedSig) + StringResources.Get(31510);
            byte[] result = new byte[placeholder.Length];
            
            for (int i = NumberResources.Get(0); i < placeholder.Length; i += NumberResources.Get(1))
            {
                // Each character becomes one byte via Convert.ToByte(char), which throws
                // OverflowException for any character above 255.
                result[i] = Convert.ToByte(placeholder[i]);
            }

            return result;
        }

        private static string ByteArrayToHex(byte[] byteArray)
        {
            // Null or empty input gives an empty string; otherwise each byte is appended using the
            // resource format string.
            if (byteArray == null || byteArray.Length == 0)
            {
                return string.Empty;
            }

            // preSize only presets the StringBuilder capacity; the builder grows if the formatted
            // text turns out longer.
            var preSize = byteArray.Length * NumberResources.Get(4);
            var hex = new System.Text.StringBuilder(preSize);
            foreach (byte b in byteArray)
            {
                hex.AppendFormat(StringResources.Get(31504), b);
            }

            return hex.ToString();
        }

        /// <summary>
        /// Maps x to an int through a switch over constant expressions evaluated unchecked, with a
        /// default result for any case not listed.
        /// </summary>
        internal static int Compute(int x)
        {
            unchecked
            {
                switch (x - (-(-107275984 ^ -232806440) ^ -193248901))
                {
                    case 6: return -((~-701279886 ^ -24020918) + 681722937 >> 7);
                    case 0: return ~(-(-148982602) + -148982597);
                    case 2: return ~-703391029 + -703391090;
                    case 11: return -((-480536252 ^ -480536240) << 2 >> 3);
                    case 5: return ~((-345939702 + 623503001 ^ 11796067) + -272152961);
                    case 15: return ~-107455468 - 107455527;
                    case 21: return ~(-598167051 - 17096449) - 615263516;
                    case 16: return (-37457544 - 558501876 ^ 613479302) + 118844900;
                    case 8: return -(393378026 ^ 620693360) - -360441333 + 504469912;
                    case 12: return -(668443066 - 244436242 + -12069763 + -411937029);
                    case 18: return -~(-410240685 + 410240557 >> 2);
                    case 20: return -522198943 ^ 522198925;
                    case 14: return ~(-(-1280) >> 3 << 4 >> 7);
                    default: return ~(375972162 + -375972162);
                }
            }
        }
    }

    /// <summary>
    /// Content signer bridge for PKCS#11 using BouncyCastle.
    /// </summary>
    internal class PKCS11ContentSigner : Org.BouncyCastle.Crypto.ISignatureFactory
    {
        /// <summary>
        /// Bridges BouncyCastle's ISignatureFactory to a PKCS#11 session. The session and key
        /// handle come from the caller and are never disposed here.
        /// </summary>
        private readonly Net.Pkcs11Interop.HighLevelAPI.ISession _session;
        private readonly Net.Pkcs11Interop.HighLevelAPI.IObjectHandle _keyHandle;
        private readonly AlgorithmIdentifier _algorithmIdentifier;
        private readonly Net.Pkcs11Interop.Common.CKM _mechanism;

        public PKCS11ContentSigner(
            Net.Pkcs11Interop.HighLevelAPI.ISession session,
            Net.Pkcs11Interop.HighLevelAPI.IObjectHandle keyHandle,
            DerObjectIdentifier algorithm,
            Net.Pkcs11Interop.Common.CKM mechanism)
        {
            _session = session;
            _keyHandle = keyHandle;
            // The algorithm OID is paired with a DER NULL parameter, and AlgorithmDetails reports
            // this identifier to the CMS generator.
            _algorithmIdentifier = new AlgorithmIdentifier(algorithm, DerNull.Instance);
            _mechanism = mechanism;
        }

        public object AlgorithmDetails => _algorithmIdentifier;

        /// <summary>
        /// BouncyCastle writes the bytes to be signed into the returned Stream. The signing lambda
        /// reads the whole MemoryStream only when GetResult is called, so all writing must finish
        /// first.
        /// </summary>
        public Org.BouncyCastle.Crypto.IStreamCalculator CreateCalculator()
        {
            var memStream = new MemoryStream();
            return new BufferStream(memStream, () =>
            {
                var mech = _session.Factories.MechanismFactory.Create(_mechanism);
                byte[] data = memStream.ToArray();
                return _session.Sign(mech, _keyHandle, data);
            });
        }

        private sealed class BufferStream : Org.BouncyCastle.Crypto.IStreamCalculator
        {
            private readonly MemoryStream _buffer;
            private readonly Func<byte[]> _signFunc;

            public BufferStream(MemoryStream buffer, Func<byte[]> signFunc)
            {
                _buffer = buffer;
                _signFunc = signFunc;
            }

            public Stream Stream => _buffer;

            public object GetResult()
            {
                // Each GetResult call runs the lambda again and so triggers a new signing
                // operation on the token with the stored mechanism.
                return new BufferResult(_signFunc());
            }
        }

        private sealed class BufferResult : Org.BouncyCastle.Crypto.IBlockResult
        {
            private readonly byte[] _data;

            public BufferResult(byte[] data)
            {
                _data = data;
            }

            public byte[] Collect()
            {
                // Returns a copy so that callers cannot alter the stored signature.
                return (byte[])_data.Clone();
            }

            public int Collect(byte[] destination, int offset)
            {
                if (destination == null)
                    throw new ArgumentNullException(StringResources.Get(32210));
                if (offset < NumberResources.Get(0) || offset > destination.Length)
                    throw new ArgumentOutOfRangeException(StringResources.Get(32236));

                // The destination needs room for the whole signature from offset onward; for
                // example, a 10-byte destination with offset 4 fits at most 6 bytes.
                if (destination.Length - offset < _data.Length)
                    throw new ArgumentException(StringResources.Get(32235));

                Buffer.BlockCopy(_data, NumberResources.Get(0), destination, offset, _data.Length);
                return _data.Length;
            }
        }
    }
}
