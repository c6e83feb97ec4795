/*
 * Holds an X.509 certificate with its password and the settings used when signing: hash algorithm,
 * timestamp server URL, an optional signature image and descriptive fields. Every constructor
 * routes the certificate through SetCertificate, which stores it and extracts the issuer's common
 * name. The path and byte constructors also keep the password and timestamp URL. FromPem strips
 * fixed marker strings from PEM text, base64-decodes the rest and passes it to the byte
 * constructor.
 */
namespace Iron.Ocr.Extensions
{using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using EvtaLiaware.Drawing;
using Org.BouncyCastle.Security;

public class DigitalSignature
{internal string internalName;

internal string password;

public sdrugh HashAlgorithm;

public string TimestampUrl;

public DateTime? SigningDate;

public sdrugk SignatureImage;

public string IssuerCommonName;

public string ContactInformation;

public string SigningLocation;
public string SigningReason;
private X509Certificate2 certificate;

public static DigitalSignature FromPem(string pem,
string password = null, string timestampUrl = null)
{
// Each Replace removes one fixed substring; whatever remains must be valid base64, or
// Convert.FromBase64String throws a FormatException.
var outString = pem.Replace(sdruhm.aaxlid(52759), null).Replace(sdruhm.aaxlid(52795), null)
.Replace(sdruhm.aaxlid(53185), null).Replace(sdruhm.aaxlid(53247), null).Replace(sdruhm.aaxlid(53125), null)
.Replace(sdruhm.aaxlid(53123), null);
var certificateAsBytes = Convert.FromBase64String(outString);
var certificate =
new DigitalSignature(certificateAsBytes, password,
timestampUrl);
return certificate;
}

internal void SetCertificate(X509Certificate2 certificate)
{
Certificate = certificate;
ReadIssuerCommonName();
}
internal int pageIndex = -1;

/// <summary>
/// This constructor leaves password and TimestampUrl null.
/// </summary>
public DigitalSignature(X509Certificate2 certificate)
{
SetCertificate(certificate);
}

public DigitalSignature(string certificatePath, string password,
string timestampUrl = null)
{
SetCertificate(new X509Certificate2(certificatePath, password,
(X509KeyStorageFlags)sdruhn.aaxlig(8)));
this.password = password;
this.TimestampUrl = timestampUrl;
}

public DigitalSignature(byte[] certificateBytes, string password,
string timestampUrl = null)
{
try
{
SetCertificate(new X509Certificate2(certificateBytes, password,
(X509KeyStorageFlags)sdruhn.aaxlig(8)));
}
catch (System.Security.Cryptography.CryptographicException sce)
{
// Only a CryptographicException whose message contains a particular text becomes a KeyException;
// any other is rethrown unchanged.
if (sce.Message.Contains(sdruhm.aaxlid(53121)))
throw new KeyException(
sdruhm.aaxlid(53163));
throw;
}
this.password = password;
this.TimestampUrl = timestampUrl;
}

public void SetImage(
string imagePath, int pageIndex,
Rectangle bounds)
{
SignatureImage =
new sdrugk(imagePath, pageIndex, bounds);
}

public void SetImage(
Stream imageStream, int pageIndex,
Rectangle bounds)
{
// The stream's position is saved and rewound so the image is read from the start, then restored
// afterwards. Streams that cannot seek throw here and are read from wherever they stand.
long original =
sdruhn.aaxlig(0);
try
{
original = imageStream.Position;
imageStream.Position = (long)sdruhn.aaxlig(0);
}
catch (Exception)
{
}
SignatureImage =
new sdrugk(AnyBitmap.FromStream(imageStream),
pageIndex, bounds);
try
{
imageStream.Position = original;
}
catch (Exception)
{
}
}

[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
public string InternalName
{
get { return this.internalName; }
set
{
this.internalName = value;
}
}

[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
public int PageIndex
{
get { return this.pageIndex; }
set
{
this.pageIndex = value;
}
}

[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
public string Password
{
get { return this.password; }
}

[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
public X509Certificate2 Certificate
{
get { return this.certificate; }
private set
{
this.certificate = value;
}
}

private void ReadIssuerCommonName()
{
var issuerInfo = Certificate.IssuerName.Name;
// The issuer name is split into entries and each entry into a key and a value. The first entry
// whose trimmed key equals a fixed name sets IssuerCommonName and ends the search; with no match,
// the field keeps its old value.
var issuerElements = issuerInfo.Split((char)sdruhn.aaxlig(86));
foreach (string entry in issuerElements)
{
var items = entry.Split((char)sdruhn.aaxlig(106));
if (items[sdruhn.aaxlig(0)].Trim().Equals(sdruhm.aaxlid(51405),
(StringComparison)sdruhn.aaxlig(1)))
{
IssuerCommonName = items[sdruhn.aaxlig(1)].Trim();
return;
}
}
}}}
