/*
 * Requests RFC 3161 timestamp tokens from a server over HTTP. The signer-facing methods hand an
 * imprint to GetTimestampToken. That method builds a request with a nonce and the configured
 * digest OID, posts it through SendRequest, validates the response against the request and returns
 * the encoded token. tokenSizeEstimate starts at a constructor value and is replaced after each
 * token, so uvolah reports a size based on the last token fetched.
 */
namespace Iron.Ocr.Extensions
{using System;
using System.IO;
using System.Net;
using System.Text;
using Org.BouncyCastle.Tsp;

internal class TimestampClient : sdrufu
{protected int tokenSizeEstimate;

protected string password;

protected string url;

protected string username;

private string digestAlgorithmOid = sdruhm.aaxlid(52526);

public string DigestAlgorithmOid
{
get { return this.digestAlgorithmOid; }
set { this.digestAlgorithmOid = value; }
}

public TimestampClient(string url)
: this(url, (string)null, (string)null, sdruhn.aaxlig(70))
{
}

public TimestampClient(string url, string username, string password)
: this(url, username, password, sdruhn.aaxlig(70))
{
}

public TimestampClient(string url, string username, string password, int tokenSizeEstimate)
{
this.url = url;
this.username = username;
this.password = password;
this.tokenSizeEstimate = tokenSizeEstimate;
}

/// <summary>
/// Only the imprint is forwarded; the signer argument is not consulted.
/// </summary>
public byte[] uvolag(sdrufv signer, byte[] imprint)
{
return this.GetTimestampToken(imprint);
}

public int uvolah()
{
return this.tokenSizeEstimate;
}

protected internal byte[] GetTimestampToken(byte[] imprint)
{
var tsqGenerator = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
tsqGenerator.SetCertReq(sdruhn.aaxlig(1) != sdruhn.aaxlig(0));
// The nonce combines the current time's ticks with the system tick count so repeated requests
// differ; Validate then checks that the response matches this request.
var nonce = Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.Now.Ticks + Environment.TickCount);
var waId = new Org.BouncyCastle.Asn1.DerObjectIdentifier(this.DigestAlgorithmOid);
var request = tsqGenerator.Generate(waId, imprint, nonce);
var requestEncoding = request.GetEncoded();
var responseEncoding = this.SendRequest(requestEncoding);
var response = new TimeStampResponse(responseEncoding);
response.Validate(request);
var failureInfo = response.GetFailInfo();
// A missing failure info counts as success; any non-zero failure code throws with the URL and the
// code.
var errorCode = failureInfo == null ? sdruhn.aaxlig(0) : failureInfo.IntValue;
if (errorCode != sdruhn.aaxlig(0))
throw new Exception
(string.Format(sdruhm.aaxlid(52541),
this.url, errorCode)
);
var timeStampToken = response.TimeStampToken;
if (timeStampToken == null)
throw new Exception(sdruhm.aaxlid(52949) +
this.url + sdruhm.aaxlid(52972) +
response.GetStatusString());
var info = timeStampToken.TimeStampInfo;
var encoding = timeStampToken.GetEncoded();
// Later size estimates follow the real token length plus a fixed margin.
this.tokenSizeEstimate = encoding.Length + sdruhn.aaxlig(64);
return encoding;
}

protected internal virtual byte[] SendRequest(byte[] requestBytes)
{
var webRequest =
(System.Net.HttpWebRequest)WebRequest.Create(this.url);
webRequest.ContentType = sdruhm.aaxlid(52864);
webRequest.Method = sdruhm.aaxlid(52897);
// A credentials header is added only when a username is set and differs from a fixed string. The
// username and password are joined with a separator, encoded as UTF-8 and then as base64.
if (this.username != null && !this.username.Equals(sdruhm.aaxlid(10)))
{var credentials = this.username + sdruhm.aaxlid(52921) + this.password;
credentials =
Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials));
webRequest.Headers[sdruhm.aaxlid(52916)] = sdruhm.aaxlid(52803) + credentials;
}
// The async calls are blocked on synchronously, so the calling thread waits until the server
// answers.
var requestStream = webRequest.GetRequestStreamAsync().Result;
requestStream.Write(requestBytes, sdruhn.aaxlig(0), requestBytes.Length);
requestStream.Dispose();
var response = (System.Net.HttpWebResponse)webRequest.GetResponseAsync
().GetAwaiter().GetResult();
// Any status other than one expected code throws an IOException that carries the code.
if ((int)response.StatusCode != sdruhn.aaxlig(48))
throw
new System.IO.IOException(sdruhm.aaxlid(52825) +
((int)response.StatusCode).ToString());
var inp = response.GetResponseStream();
var encoding = response.Headers[sdruhm.aaxlid(52862)];
using (var memstream = new MemoryStream())
{
var buffer = new byte[sdruhn.aaxlig(68)];
int read;
while ((read = inp.Read(buffer, sdruhn.aaxlig(0), buffer.Length)) > sdruhn.aaxlig(0))
memstream.Write(buffer, sdruhn.aaxlig(0), read);
inp.Dispose();
response.Dispose();
var respBytes = memstream.ToArray();
// When a response header passes a check against a fixed string, the body is treated as base64 text
// and decoded into the raw token.
if (encoding != null && sdrufs.iarghl(encoding, sdruhm.aaxlid(52746)))
respBytes =
Convert.FromBase64String(Encoding.ASCII.GetString
(respBytes));
return respBytes;
}
}}}
