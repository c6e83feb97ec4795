/*
 * Requests time-stamp tokens over HTTP using BouncyCastle's RFC 3161 types. GetTimeStampToken
 * delegates to RequestTimeStampToken, which builds a request with a random nonce, posts it through
 * SendRequest, validates the reply against the request and returns the encoded token. The size
 * estimate starts at a constructor default and is replaced by the real token size plus a margin
 * after each successful request.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;

namespace Iron.Ocr.Extensions
{
    internal class TimeStampClient : rdlfos
    {
        /// <summary>
        /// GetTokenSizeEstimate returns this value, and it is overwritten by every successful
        /// request, so what it returns depends on call order.
        /// </summary>
        protected int tokenSizeEstimate;

        protected string password;

        protected string url;

        protected string username;

        /// <summary>
        /// The shorter constructors chain to the full one, passing no credentials and the same
        /// default estimate.
        /// </summary>
        public TimeStampClient(string url) : this(url, null, null, rdlfrk.ifhtmb(30))
        {
        }

        public TimeStampClient(string url, string username, string password) : this(url, username,
            password, rdlfrk.ifhtmb(30))
        {
        }

        public TimeStampClient(string url, string username, string password, int tokenSizeEstimate)
        {
            this.url = url;
            this.username = username;
            this.password = password;
            this.tokenSizeEstimate = tokenSizeEstimate;
        }

        public byte[] GetTimeStampToken(rdlfot container, byte[] imprint)
        {
            return RequestTimeStampToken(imprint);
        }

        public int GetTokenSizeEstimate()
        {
            return tokenSizeEstimate;
        }

        protected internal byte[] RequestTimeStampToken(byte[] imprint)
        {
            TimeStampRequestGenerator generator = new TimeStampRequestGenerator();
            generator.SetCertReq(rdlfrk.ifhtmb(0) != 0);
            // A fresh 64-bit random nonce on each request lets Validate match the reply to this
            // particular request.
            BigInteger nonce = new BigInteger(64, new SecureRandom());
            TimeStampRequest request =
                generator.Generate(X509ObjectIdentifiers.IdSha1.Id, imprint, nonce);
            byte[] requestBytes = request.GetEncoded();
            byte[] responseBytes = SendRequest(requestBytes);
            TimeStampResponse response = new TimeStampResponse(responseBytes);
            // Validate throws when the response does not belong to this request, for example when
            // the nonce or imprint does not match.
            response.Validate(request);
            PkiFailureInfo failure = response.GetFailInfo();
            // Missing failure info maps to a constant, and any nonzero failure value raises an
            // exception that names the URL and the value.
            int failureValue = failure == null ? rdlfrk.ifhtmb(1) : failure.IntValue;

            if (failureValue != 0)
            {
                throw new Exception(
                    string.Format(rdlfrj.ifhtly(10289), url, failureValue));
            }

            TimeStampToken token = response.TimeStampToken ??
                                   throw new Exception(
                                       rdlfrj.ifhtly(10483) + url + rdlfrj.ifhtly(10489) +
                                       response.GetStatusString());
            TimeStampTokenInfo info = token.TimeStampInfo;
            byte[] encoded = token.GetEncoded();
            // Later estimates use the real encoded length plus a margin.
            tokenSizeEstimate = encoded.Length + rdlfrk.ifhtmb(19);

            return encoded;
        }

        /// <summary>
        /// The method is virtual, so a subclass can replace the transport while keeping request
        /// building and validation.
        /// </summary>
        protected internal virtual byte[] SendRequest(byte[] requestBytes)
        {
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
            request.ContentType = rdlfrj.ifhtly(10423);
            request.Method = rdlfrj.ifhtly(10374);

            // Credentials are added only when username is non-null and non-empty, and the username
            // and password are joined and Base64-encoded into a request header.
            if (username != null && !username.Equals(""))
            {
                string credentials = username + rdlfrj.ifhtly(10371) + password;
                credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials));
                request.Headers[rdlfrj.ifhtly(10619)] = rdlfrj.ifhtly(10590) + credentials;
            }

            // This blocks on the asynchronous calls, so the calling thread is held for the whole
            // round trip.
            Stream requestStream = request.GetRequestStreamAsync().Result;
            requestStream.Write(requestBytes, rdlfrk.ifhtmb(1), requestBytes.Length);
            requestStream.Dispose();

            HttpWebResponse response =
                (HttpWebResponse) request.GetResponseAsync().GetAwaiter().GetResult();

            // Any status code other than the expected one raises an IOException carrying the
            // numeric code.
            if ((int) response.StatusCode != rdlfrk.ifhtmb(15))
            {
                throw new IOException(rdlfrj.ifhtly(10565) + ((int) response.StatusCode).ToString());
            }

            Stream responseStream = response.GetResponseStream();
            string encoding = response.Headers[rdlfrj.ifhtly(10528)];

            MemoryStream output = new MemoryStream();
            byte[] buffer = new byte[rdlfrk.ifhtmb(28)];
            int read;

            while ((read = responseStream.Read(buffer, rdlfrk.ifhtmb(1), buffer.Length)) > rdlfrk.ifhtmb(1))
            {
                output.Write(buffer, rdlfrk.ifhtmb(1), read);
            }

            responseStream.Dispose();
            response.Dispose();

            byte[] result = output.ToArray();

            // When the named response header is present and rdlfor.notbhk accepts it against a
            // fixed string, the body is treated as Base64 text and decoded to bytes.
            if (encoding != null && rdlfor.notbhk(encoding, rdlfrj.ifhtly(10513)))
            {
                result = Convert.FromBase64String(Encoding.ASCII.GetString(result));
            }

            return result;
        }
    }
}
