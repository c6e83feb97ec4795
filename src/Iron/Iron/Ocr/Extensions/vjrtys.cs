/*
 * Requests a time-stamp token from a time-stamp server over HTTP and returns the token's encoded
 * bytes. A caller passes a message imprint to xqmwmz, which hands it to xqmwmy. That method builds
 * and encodes a BouncyCastle time-stamp request, sends it through xqmwnb as an HTTP POST to the
 * stored URL, checks the reply against the request, and returns the encoded token. The size field
 * starts at the constructor's value and is overwritten from the real token length after each
 * successful request. So xqmwna reports an estimate before the first call and a measured size
 * after it.
 */
using System;
using System.IO;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.X509;
namespace Iron.Ocr.Extensions
{
    internal class vjrtys : vjrtyo
    {
        /// <summary>
        /// Reported token size: set by the constructor and replaced by xqmwmy each time a token is
        /// received.
        /// </summary>
        protected int xypuxk;

        protected string xypuxl;

        protected string xypuxm;

        protected string xypuxn;

        public string fttjwn
        {
            get
            {
                return digestAlgorithmOid;
            }
            set
            {
                digestAlgorithmOid = value;
            }
        }

        public vjrtys(string url)
            : this(url, null, null, vjruap.xybvfi(76))
        {
        }

        public vjrtys(string url, string userName, string password)
            : this(url, userName, password, vjruap.xybvfi(76))
        {
        }

        /// <summary>
        /// Algorithm identifier sent with every imprint; the imprint bytes are labelled with this
        /// OID but are not checked against it here.
        /// </summary>
        private string digestAlgorithmOid = "2.16.840.1.101.3.4.2.1";

        public vjrtys(
            string url,
            string userName,
            string password,
            int tokenSize)
        {
            xypuxm = url;
            xypuxn = userName;
            xypuxl = password;
            xypuxk = tokenSize;
        }

        /// <summary>
        /// Delegates straight to xqmwmy, so the request carries fttjwn as its algorithm identifier
        /// and the size estimate is updated as a side effect.
        /// </summary>
        public byte[] xqmwmz(
            vjrtyp digest,
            byte[] imprint)
        {
            return xqmwmy(imprint);
        }

        public int xqmwna()
        {
            return xypuxk;
        }

        protected internal byte[] xqmwmy(byte[] imprint)
        {
            TimeStampRequestGenerator generator = new TimeStampRequestGenerator();
            // Asks the server to include its signing certificate in the returned token.
            generator.SetCertReq(true);
            // The nonce is built from wall-clock ticks plus the environment tick count; Validate
            // below checks that the reply carries the same nonce, which ties the response to this
            // request.
            BigInteger nonce = BigInteger.ValueOf(System.DateTime.Now.Ticks + System.Environment.TickCount);
            DerObjectIdentifier algorithmOid = new DerObjectIdentifier(fttjwn);
            TimeStampRequest request = generator.Generate(algorithmOid, imprint, nonce);
            byte[] requestBytes = request.GetEncoded();
            byte[] responseBytes = xqmwnb(requestBytes);
            TimeStampResponse response = new TimeStampResponse(responseBytes);
            // BouncyCastle throws here if the response does not answer this request, for example
            // when it has a different imprint or nonce.
            response.Validate(request);
            PkiFailureInfo failInfo = response.GetFailInfo();
            // A missing failure-info field counts as 0, meaning no failure bits are set.
            int failure = (failInfo == null) ? 0 : failInfo.IntValue;
            if (failure != 0)
                throw new Exception(string.Format(vjruao.xybvff(78883), (object)xypuxm, (object)failure));
            TimeStampToken token = response.TimeStampToken;
            // A response that reports no failure bits but also has no token is still an error, and
            // the server's status string goes into the message.
            if (token == null)
                throw new Exception(vjruao.xybvff(78916) + xypuxm + vjruao.xybvff(78974) + response.GetStatusString());
            _ = token.TimeStampInfo;
            byte[] encoded = token.GetEncoded();
            // After a 4000-byte token, xqmwna returns 4000 plus this constant, which gives callers
            // a size taken from a real response.
            xypuxk = encoded.Length + vjruap.xybvfi(29);
            return encoded;
        }

        /// <summary>
        /// Virtual so that a subclass can replace the HTTP transport; it returns the raw response
        /// body, Base64-decoded when the header check below matches.
        /// </summary>
        protected internal virtual byte[] xqmwnb(byte[] requestBytes)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(xypuxm);
            request.ContentType = vjruao.xybvff(78992);
            request.Method = vjruao.xybvff(79036);
            // Credentials are sent only when the user name is non-null and non-empty; a null
            // password then concatenates as empty text.
            if (xypuxn != null && !xypuxn.Equals(""))
            {
                string credentials = xypuxn + vjruao.xybvff(79025) + xypuxl;
                credentials = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(credentials));
                request.Headers[vjruao.xybvff(79031)] = vjruao.xybvff(79009) + credentials;
            }

            // Both async calls are blocked on, so this method holds the calling thread for the
            // whole round trip.
            Stream requestStream = request.GetRequestStreamAsync().Result;
            requestStream.Write(requestBytes, 0, requestBytes.Length);
            requestStream.Dispose();
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponseAsync().GetAwaiter().GetResult();
            // Any status other than 200 OK raises an IOException that carries the numeric status
            // code.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                throw new IOException(vjruao.xybvff(79064) + ((int)response.StatusCode).ToString());
            Stream responseStream = response.GetResponseStream();
            // The header is read before the response is disposed because it decides, after the
            // body has been collected, whether the body gets decoded.
            string encoding = response.Headers[vjruao.xybvff(79040)];
            using (MemoryStream collected = new MemoryStream())
            {
                byte[] buffer = new byte[vjruap.xybvfi(74)];
                int read;
                while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    collected.Write(buffer, 0, read);

                responseStream.Dispose();
                response.Dispose();
                byte[] data = collected.ToArray();
                // When vjrtym.soosgo matches the header against the given value, the body is
                // treated as ASCII Base64 text and decoded to raw bytes; otherwise it is returned
                // exactly as received.
                if (encoding != null && vjrtym.soosgo(encoding, vjruao.xybvff(79089)))
                    data = Convert.FromBase64String(System.Text.Encoding.ASCII.GetString(data));

                return data;
            }
        }
    }
}
