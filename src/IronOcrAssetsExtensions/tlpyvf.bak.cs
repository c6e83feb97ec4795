/*
 * Posts a report's text as an HTTP request body to a configured server URL, optionally signed with
 * an API-key token, and retries on some network failures. Create builds the one process-wide
 * sender under a lock, stores it in a static field read by Instance, and takes its settings from a
 * ReportSenderConfiguration. Submit checks the settings, raises Sending so handlers can affect
 * whether the send goes ahead, prepares the report, and then loops over CreateRequest and
 * GetResponse. Every Submit that gets past the settings and Sending checks raises Sent exactly
 * once, from a finally block, carrying the last recorded exception. Event subscriptions use
 * compare-exchange loops, so concurrent add and remove calls do not lose handlers.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal sealed class ReportSender : tlpywb
    {
        /// <summary>
        /// Lock object for Create, so two threads cannot both build or replace the instance at the
        /// same time.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Set only by Create; Instance returns null until Create has run.
        /// </summary>
        private static ReportSender instance;

        private ReportSenderConfiguration configuration;

        /// <summary>
        /// Backing delegate for Sending, written only through the compare-exchange loops and copied
        /// to a local before it is invoked.
        /// </summary>
        private EventHandler<tlpyvi> sending;

        private EventHandler<tlpyve> sent;

        public static ReportSender Instance
        {
            get
            {
                return ReportSender.instance;
            }
        }

        /// <summary>
        /// Uses Monitor.Enter with a ref flag, so the finally block releases the lock only if
        /// acquisition was recorded; depending on whether an instance already exists, it either
        /// throws InvalidOperationException or stores a new sender.
        /// </summary>
        public static ReportSender Create(ReportSenderConfiguration configuration)
        {
            object lockObject = ReportSender.syncRoot;
            bool lockTaken = (tlqbmv.cxgscu(1) != 0);
            try
            {
                object obj = lockObject;
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((ReportSender.instance == null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
                {
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu(@"", 57602), tlqbmv.cxgscu(478)));
                }
                ReportSender.instance = new ReportSender(configuration);
            }
            finally
            {
                if ((lockTaken ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
            return ReportSender.instance;
        }
        /// <summary>
        /// Lock-free subscribe: read the field, combine, then CompareExchange; if another thread
        /// changed the field in between, previous differs from current and the loop retries from
        /// the newer value.
        /// </summary>
        public event EventHandler<tlpyvi> Sending
        {
            add
            {
                EventHandler<tlpyvi> previous;
                EventHandler<tlpyvi> current = sending;
                do
                {
                    previous = current;
                    EventHandler<tlpyvi> value2 = (EventHandler<tlpyvi>)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<tlpyvi>>(ref sending, value2, previous);
                }
                while ((object)previous != (object)current);
            }
            remove
            {
                EventHandler<tlpyvi> previous;
                EventHandler<tlpyvi> current = sending;
                do
                {
                    previous = current;
                    EventHandler<tlpyvi> value2 = (EventHandler<tlpyvi>)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<tlpyvi>>(ref sending, value2, previous);
                }
                while ((object)previous != (object)current);
            }
        }
        /// <summary>
        /// Same compare-exchange pattern as Sending, for the delegate raised after a send attempt.
        /// </summary>
        public event EventHandler<tlpyve> Sent
        {
            add
            {
                EventHandler<tlpyve> previous;
                EventHandler<tlpyve> current = sent;
                do
                {
                    previous = current;
                    EventHandler<tlpyve> value2 = (EventHandler<tlpyve>)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<tlpyve>>(ref sent, value2, previous);
                }
                while ((object)previous != (object)current);
            }
            remove
            {
                EventHandler<tlpyve> previous;
                EventHandler<tlpyve> current = sent;
                do
                {
                    previous = current;
                    EventHandler<tlpyve> value2 = (EventHandler<tlpyve>)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<tlpyve>>(ref sent, value2, previous);
                }
                while ((object)previous != (object)current);
            }
        }
        public ReportSenderConfiguration Configuration
        {
            get
            {
                return configuration;
            }
        }
        /// <summary>
        /// A null configuration throws ArgumentNullException; the object is held by reference, so
        /// later changes to its properties affect subsequent Submit calls.
        /// </summary>
        internal ReportSender(ReportSenderConfiguration configuration)
        {
            if ((configuration != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu(@"", 58089), tlqbmv.cxgscu(479)));
            }
            this.configuration = configuration;
        }

        public bool Submit(tlpywj report)
        {
            // This check and the Sending check below return before the try block, so neither path
            // raises Sent.
            bool flag = this.IsConfigured();
            if ((flag ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            if ((!this.OnSending(report) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            // Holds the most recent exception for Sent; it stays null if every attempt finished
            // without one.
            Exception error = null;
            try
            {
                // Runs inside the try, so if it throws, Sent still fires with a null error and the
                // exception propagates to the caller.
                report.sdyfhd();
                // The do-while always makes at least one attempt, even when RetryCount is zero or
                // negative; each pass copies remaining into current, decrements remaining, and
                // continues while current exceeds the bound.
                int remaining = this.Configuration.RetryCount;
                int current;
                do
                {
                    try
                    {
                        // Builds a new request for every attempt; a response that is not an
                        // HttpWebResponse becomes null through the as cast.
                        HttpWebResponse httpWebResponse = this.CreateRequest(report).GetResponse() as System.Net.HttpWebResponse;
                        if ((httpWebResponse != null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
                        {
                            return (int)httpWebResponse.StatusCode == tlqbmv.cxgscu(480);
                        }
                    }
                    catch (WebException ex)
                    {
                        error = ex;
                        // Only two WebExceptionStatus values let the loop try again; any other
                        // status ends Submit at once.
                        if ((int)ex.Status != tlqbmv.cxgscu(20) && (int)ex.Status != tlqbmv.cxgscu(65))
                        {
                            return tlqbmv.cxgscu(1) != 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any non-web failure, including an OverflowException from
                        // CreateAuthorizationToken, ends Submit without a retry.
                        error = ex;
                        return tlqbmv.cxgscu(1) != 0;
                    }
                    current = remaining;
                    remaining = current - tlqbmv.cxgscu(0);
                }
                while (current > tlqbmv.cxgscu(1));
            }
            finally
            {
                this.OnSent(report, error);
            }

            // Reached only when the attempts are used up without an earlier return.
            return tlqbmv.cxgscu(1) != 0;
        }
        /// <summary>
        /// Copies the delegate to a local, so a concurrent unsubscribe cannot null it between the
        /// check and the call, then returns the args' gdvjhc value after all handlers have run.
        /// </summary>
        private bool OnSending(tlpywj report)
        {
            tlpyvi args = new tlpyvi(report);
            EventHandler<tlpyvi> handler = this.sending;
            if ((handler != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) != 0)
            {
                handler(this, args);
            }
            return args.gdvjhc;
        }
        /// <summary>
        /// Builds no event args when nothing is subscribed.
        /// </summary>
        private void OnSent(tlpywj report, Exception error)
        {
            EventHandler<tlpyve> handler = this.sent;
            if ((handler != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                return;
            }
            handler(this, new tlpyve(report, error));
        }
        /// <summary>
        /// Checks only ServerUrl and then ApiKey; ExtraHeaderValue and RetryCount play no part in
        /// the decision.
        /// </summary>
        private bool IsConfigured()
        {
            if ((string.IsNullOrEmpty(this.Configuration.ServerUrl) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                return (string.IsNullOrEmpty(this.Configuration.ApiKey) ? 1 : 0) == tlqbmv.cxgscu(1);
            }
            return tlqbmv.cxgscu(1) != 0;
        }
        /// <summary>
        /// The authorization and extra headers are added only when their settings are non-empty;
        /// GetRequestStream can throw WebException, which Submit's retry logic handles.
        /// </summary>
        private HttpWebRequest CreateRequest(tlpywj report)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(this.Configuration.ServerUrl);
            httpWebRequest.Method = tlpziq.toyflg(tlqbmy.cxgscu(@"", 59590), tlqbmv.cxgscu(481));
            if ((string.IsNullOrEmpty(this.Configuration.ApiKey) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                string value = this.CreateAuthorizationToken();
                httpWebRequest.Headers.Add(tlpziq.toyflg(tlqbmy.cxgscu(@"", 60635), tlqbmv.cxgscu(482)), string.Concat(tlpziq.toyflg(tlqbmy.cxgscu(@"", 58344), tlqbmv.cxgscu(483)), value));
            }
            if ((string.IsNullOrEmpty(this.Configuration.ExtraHeaderValue) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                httpWebRequest.Headers.Add(tlpziq.toyflg(tlqbmy.cxgscu(@"", 62237), tlqbmv.cxgscu(484)), this.Configuration.ExtraHeaderValue);
            }
            httpWebRequest.ContentType = tlpziq.toyflg(tlqbmy.cxgscu(@"", 57691), tlqbmv.cxgscu(485));
            // ContentLength comes from the encoded byte count, not the string length: "é" is one
            // character but two UTF-8 bytes.
            byte[] bytes = Encoding.UTF8.GetBytes(report.vefgiv);
            httpWebRequest.ContentLength = (long)bytes.Length;
            Stream requestStream = httpWebRequest.GetRequestStream();
            try
            {
                requestStream.Write(bytes, tlqbmv.cxgscu(1), bytes.Length);
                requestStream.Flush();
            }
            finally
            {
                if ((requestStream != null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
                {
                    requestStream.Dispose();
                }
            }
            return httpWebRequest;
        }
        /// <summary>
        /// The token is the API key, a base64 payload (a random nonce followed by the elapsed
        /// seconds) and a base64 signature over that payload, keyed with the API key.
        /// </summary>
        private string CreateAuthorizationToken()
        {
            string apiKey = this.Configuration.ApiKey;
            DateTime dateTime = new DateTime(tlqbmv.cxgscu(486), tlqbmv.cxgscu(0), tlqbmv.cxgscu(0), tlqbmv.cxgscu(1), tlqbmv.cxgscu(1), tlqbmv.cxgscu(1), tlqbmv.cxgscu(1), (DateTimeKind)tlqbmv.cxgscu(0));
            // Convert.ToUInt64 rounds the seconds to the nearest integer and throws
            // OverflowException if the clock is earlier than the fixed epoch.
            TimeSpan timeSpan = DateTime.UtcNow - dateTime;
            byte[] nonce = new byte[tlqbmv.cxgscu(77)];
            new tlpyzm().NextBytes(nonce);
            // BitConverter writes the 8 bytes in machine byte order, and the same constant as the
            // nonce length sets the offset, so the seconds sit directly after the nonce.
            byte[] seconds = BitConverter.GetBytes(Convert.ToUInt64(timeSpan.TotalSeconds));
            byte[] payload = new byte[tlqbmv.cxgscu(122)];
            nonce.CopyTo(payload, tlqbmv.cxgscu(1));
            seconds.CopyTo(payload, tlqbmv.cxgscu(77));
            byte[] signature = new tlpyza(this.Configuration.ApiKey).jpigkh(payload, tlqbmv.cxgscu(1), tlqbmv.cxgscu(122));
            return string.Format(tlpziq.toyflg(tlqbmy.cxgscu(@"", 63066), tlqbmv.cxgscu(487)), apiKey, Convert.ToBase64String(payload), Convert.ToBase64String(signature));
        }
    }
}
