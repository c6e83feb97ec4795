/*
 * Builds and checks document signatures with BouncyCastle. SignDocument converts the certificate's
 * key and chain into BouncyCastle form and creates a signer through CreateSigner. It feeds the
 * signer the byte-range-selected document bytes through ByteRangeStream, encodes the result with
 * GetEncodedSignature, and writes it as hex text into the document. VerifySignatures re-hashes
 * each signer's covered bytes with UpdateDigest and stores the boolean the signer then returns.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
namespace Iron.Ocr.Extensions
{using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

internal class SignatureUtilities
{internal static byte[] BuildSignature(
Org.BouncyCastle.Crypto.AsymmetricKeyParameter privateKey,
Org.BouncyCastle.X509.X509Certificate[] chain,
string hashAlgorithm,
string timestampUrl,
string digestAlgorithmOid,
out string encryptionAlgorithm)
{
var appearance = CreateSigner(privateKey, chain, hashAlgorithm, out encryptionAlgorithm);
var externalSignature = GetEncodedSignature(appearance, hashAlgorithm, encryptionAlgorithm, timestampUrl, digestAlgorithmOid);
return externalSignature;
}

public static List<System.Security.Cryptography.X509Certificates.X509Certificate2> GetCertificateChain(X509Certificate2 certificate)
{
// A self-issued certificate, whose subject equals its issuer, is returned alone without building a
// chain.
if (certificate.Subject == certificate.Issuer)
{
return new List<X509Certificate2>
{certificate};
}
var x509Chain = new System.Security.Cryptography.X509Certificates.X509Chain();
x509Chain.ChainPolicy.RevocationMode = (System.Security.Cryptography.X509Certificates.X509RevocationMode)sdruhn.aaxlig(0);
// Whatever Build returns, the elements it found are copied. When ChainElements.Count does not
// exceed a threshold, the list falls back to the given certificate alone.
var isValid = x509Chain.Build(certificate);
var certs = new List<System.Security.Cryptography.X509Certificates.X509Certificate2>();
if (x509Chain.ChainElements.Count > sdruhn.aaxlig(1))
{
for (int i = sdruhn.aaxlig(0); i < x509Chain.ChainElements.Count; i += sdruhn.aaxlig(1))
{
certs.Add(x509Chain.ChainElements[i].Certificate);
}
}
else
{certs.Add(certificate);
}
return certs;
}

internal static byte[] SignDocument(byte[] document, DigitalSignature signature, int[] byteRange)
{
if (signature == null)
{throw new System.ArgumentNullException(sdruhm.aaxlid(49941), sdruhm.aaxlid(49937));
}
var cert = signature.Certificate;
// PrivateKey is null when the certificate was loaded without its key, so signing fails with a
// KeyException.
var pk = cert.PrivateKey;
if (pk == null)
{
throw new Org.BouncyCastle.Security.KeyException(sdruhm.aaxlid(52439));
}
var akp1 = Org.BouncyCastle.Security.DotNetUtilities.GetKeyPair(pk);
var pk1 = akp1.Private;
var chain = GetCertificateChain(cert);
// The hash name is fixed here rather than taken from signature.HashAlgorithm, which only chooses
// the OID handed to GetEncodedSignature below.
var hashAlgorithm = sdruhm.aaxlid(52325);var appearance = CreateSigner(pk1, chain.Select(Org.BouncyCastle.Security.
DotNetUtilities.
FromX509Certificate).ToArray(),
hashAlgorithm,
out string contentEncryptionAlgorithm);
// The signer sees exactly the bytes inside the byte range, in order; ByteRangeStream skips the gap
// reserved for the signature.
using (var rg1 = new ByteRangeStream(document, byteRange))
{
var buf = new byte[sdruhn.aaxlig(74)];
var read = sdruhn.aaxlig(0);
while ((read = rg1.Read(buf, sdruhn.aaxlig(0), buf.Length)) > sdruhn.aaxlig(0))
{
appearance.ugavjf(buf, sdruhn.aaxlig(0), read);
}
}
string digestAlgorithmOid;
if ((int)signature.HashAlgorithm == sdruhn.aaxlig(1))
{
digestAlgorithmOid = sdruhm.aaxlid(52345);
}
else if ((int)signature.HashAlgorithm == sdruhn.aaxlig(4))
{
digestAlgorithmOid = sdruhm.aaxlid(52226);
}
else
{
digestAlgorithmOid = sdruhm.aaxlid(52267);
}
var sh =
GetEncodedSignature(appearance, hashAlgorithm, contentEncryptionAlgorithm,
signature.TimestampUrl, digestAlgorithmOid);
var tmp = ToHex(sh);
var sgn2 = System.Text.Encoding.ASCII.GetBytes(tmp);
// The hex text overwrites the document in place, starting just after an offset read from
// byteRange. The same array is modified and returned, and Array.Copy throws if the text runs past
// its end.
Array.Copy(sgn2, sdruhn.aaxlig(0), document, byteRange[sdruhn.aaxlig(1)] + sdruhn.aaxlig(1), sgn2.Length);
return document;
}

internal static List<sdrugl> VerifySignatures(List<sdrufv> signers, byte[] document)
{
var sgnArr = new List<sdrugl>();
// All signers share one MemoryStream. UpdateDigest seeks to each range itself, so earlier signers
// leave no position behind that affects later ones.
using (var stream = new MemoryStream(document))
{
for (int i = sdruhn.aaxlig(0); i < signers.Count; i += sdruhn.aaxlig(1))
{
var sap = signers[i];
UpdateDigest(sap, stream);
var isValid = sap.ugavjg();
var signatureWrapper = sdrugl.sssxxn(sap, isValid);
sgnArr.Add(signatureWrapper);
}
}
return sgnArr;
}

internal static sdrufv CreateSigner(
AsymmetricKeyParameter privateKey,
Org.BouncyCastle.X509.X509Certificate[] chain,
string hashAlgorithm,
out string encryptionAlgorithm)
{
string digestAlgorithmOid;
bool isSub;
// Each supported hash name selects a digest OID, an encryption-algorithm name returned through the
// out parameter, and the flag passed to the signer; any other name throws NotSupportedException.
if (hashAlgorithm == sdruhm.aaxlid(52285))
{digestAlgorithmOid = sdruhm.aaxlid(52715);encryptionAlgorithm = sdruhm.aaxlid(52707);isSub = sdruhn.aaxlig(0) != 0;}
else if (hashAlgorithm == sdruhm.aaxlid(52684))
{digestAlgorithmOid = sdruhm.aaxlid(52715);encryptionAlgorithm = sdruhm.aaxlid(52621);isSub = sdruhn.aaxlig(1) != 0;}
else if (hashAlgorithm == sdruhm.aaxlid(52701))
{digestAlgorithmOid = sdruhm.aaxlid(52634);encryptionAlgorithm = sdruhm.aaxlid(52627);isSub = sdruhn.aaxlig(0) != 0;}
else
{
throw new NotSupportedException(sdruhm.aaxlid(52668) + hashAlgorithm + sdruhm.aaxlid(52574));}
var appearance = new sdrufv(privateKey, chain,
digestAlgorithmOid, isSub);return appearance;
}

internal static byte[] GetEncodedSignature(
sdrufv signer,
string hashAlgorithm,
string encryptionAlgorithm,
string timestampUrl,
string digestAlgorithmOid)
{
byte[] sh;
// One encryption name makes the signer call ugavjn with no arguments; every other name calls
// ugavjo with the timestamp URL and digest OID.
if (encryptionAlgorithm == sdruhm.aaxlid(52581))
{
sh = signer.ugavjn();
}
else
{
sh = signer.ugavjo(timestampUrl, digestAlgorithmOid);
}
int csize;
// For one hash name nothing is appended; otherwise a fixed count of zero bytes follows the
// signature in the returned array.
if (hashAlgorithm == sdruhm.aaxlid(52495))
{
csize = sdruhn.aaxlig(0);
}
else
{
csize = sdruhn.aaxlig(65);
}

var reValue = new byte[sh.Length + csize];
Array.Copy(sh, reValue, sh.Length);
for (int i = sh.Length; i < reValue.Length; i += sdruhn.aaxlig(1))
{
reValue[i] = (byte)sdruhn.aaxlig(0);
}
return reValue;
}

internal static void UpdateDigest(sdrufv signer, Stream stream)
{
var buffer = new byte[sdruhn.aaxlig(74)];
// uqslff holds offsets, each followed by a size. The index steps once in the body when the size is
// read and again in the loop header, so each pass consumes one offset-size pair.
for (int k = sdruhn.aaxlig(0); k < signer.uqslff.Length; k += sdruhn.aaxlig(1))
{
var offset = signer.uqslff[k];
var size = signer.uqslff[k = k + sdruhn.aaxlig(1)];
stream.Seek(offset, (SeekOrigin)sdruhn.aaxlig(0));
while (size > sdruhn.aaxlig(0))
{
int read = stream.Read(buffer, sdruhn.aaxlig(0), Math.Min(size, buffer.Length));
// A stream that ends early finishes this range instead of looping forever.
if (read <= sdruhn.aaxlig(0))
{
break;
}
size -= read;
signer.ugavjf(buffer, sdruhn.aaxlig(0), read);
}
}
}

internal static string ToHex(
byte[] bytes)
{
var sBuilder = new StringBuilder(bytes.Length * sdruhn.aaxlig(4));
foreach (byte item in bytes)
{
// Each byte is appended with one fixed format string, so the output length depends only on the
// input length.
sBuilder.AppendFormat(sdruhm.aaxlid(52507), item);
}
return sBuilder.ToString();
}}}
