/*
 * Tracks access times for sessions and builds an exception report from collected context. Session
 * stamps its creation time on the first Access and its last-access time on later ones, counting
 * the calls in NextPageActionIndex. SessionCache keeps sessions in three dictionaries keyed by a
 * value/name pair. SessionExceptionContext takes ExceptionContextSettings and, in Collect, fills a
 * report from the details and from the exception, environment and process contexts. It may encrypt
 * that report, then wraps it in an envelope whose text RawException serializes lazily.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class Session
    {
        private DateTime _createdAt;
        private DateTime? _lastAccessAt;
        private string _identifier;
        private string _sessionCache;
        private int _nextPageActionIndex;

        public string Identifier
        {
            set { _identifier = value; }
        }

        public string SessionCache
        {
            get { return _sessionCache; }
            set { _sessionCache = value; }
        }

        public int NextPageActionIndex
        {
            get { return _nextPageActionIndex; }
            set { _nextPageActionIndex = value; }
        }

        public DateTime CreatedAt
        {
            get { return _createdAt; }
        }

        public DateTime? LastAccessAt
        {
            get { return _lastAccessAt; }
        }

        /// <summary>
        /// Gives the span from the first Access to the latest one, and stays null until Access has
        /// run twice. For example, a session created at t and last accessed at t+5s gives 5
        /// seconds.
        /// </summary>
        public TimeSpan? AccessTimeDifference
        {
            get
            {
                if (LastAccessAt is null)
                {
                    return default(TimeSpan?);
                }

                return LastAccessAt.Value - CreatedAt;
            }
        }

        /// <summary>
        /// Both arguments must be non-null. NextPageActionIndex starts at zero, so the first Access
        /// stamps CreatedAt.
        /// </summary>
        public Session(string id, string cache)
        {
            if (id == null) throw new ArgumentNullException(nameof(id));
            if (cache == null) { throw new ArgumentNullException(nameof(cache)); }
            Identifier = id;
            SessionCache = cache;
        }

        /// <summary>
        /// Call one (index 0) stamps CreatedAt, and every later call overwrites LastAccessAt. After
        /// three calls the index is 3 and LastAccessAt holds the third call's time. Assigning
        /// NextPageActionIndex from outside changes which stamp the next call writes.
        /// </summary>
        public void Access()
        {
            if (NextPageActionIndex == 0) { _createdAt = DateTime.UtcNow; }
            else { _lastAccessAt = DateTime.UtcNow; }
            NextPageActionIndex += 1;
        }
    }

    /// <summary>
    /// Equality compares both strings ordinally. The hash XORs the two parts, so a key with value
    /// and name swapped hashes the same but still compares unequal.
    /// </summary>
    internal struct SessionCacheKey : IEquatable<SessionCacheKey>
    {
        public readonly string Value;
        public readonly string Name;

        public SessionCacheKey(string value, string name)
        {
            if (value == null) { throw new ArgumentNullException(nameof(value)); }
            if (name == null) { throw new ArgumentNullException(nameof(name)); }
            Value = value;
            Name = name;
        }

        public bool Equals(SessionCacheKey other)
        {
            return string.Equals(Value, other.Value) && string.Equals(Name, other.Name);
        }

        public override int GetHashCode()
        {
            return HashCodeHelper.Compute(Value) ^ HashCodeHelper.Compute(Name);
        }
    }

    internal sealed class SessionCache
    {
        private System.Exception _exception;

        public SessionState Session { get; set; }

        public System.Exception Exception
        {
            set { _exception = value; }
        }

        /// <summary>
        /// Each dictionary is created empty in the constructor and exposed get-only, so callers
        /// fill these same instances rather than replacing them.
        /// </summary>
        public Dictionary<SessionCacheKey, Session> ResolvedSessions { get; }
        public Dictionary<SessionCacheKey, Session> FirstAccessSessions { get; }
        public Dictionary<SessionCacheKey, Session> NormalAccessSessions { get; }

        public SessionCache()
        {
            ResolvedSessions = new System.Collections.Generic.Dictionary<SessionCacheKey, Session>();
            NormalAccessSessions = new System.Collections.Generic.Dictionary<SessionCacheKey, Session>();
            FirstAccessSessions = new System.Collections.Generic.Dictionary<SessionCacheKey, Session>();
        }
    }

    internal sealed class SessionExceptionContext : SessionException
    {
        private ExceptionContextSettings _settings;
        private PayloadEncryption _encryption;
        private ReportObject _report;
        private string _rawException;

        /// <summary>
        /// The report is serialized once and the string is reused. Collect clears the cache, so the
        /// string always follows the latest report.
        /// </summary>
        public override string RawException
        {
            get
            {
                if (_rawException == null)
                {
                    _rawException = _report.ToString();
                }

                return _rawException;
            }
        }

        internal ReportObject Report
        {
            get { return _report; }
        }

        /// <summary>
        /// An encryptor source is created only for a non-empty key. Otherwise _encryption stays
        /// null and Collect embeds the report unencrypted.
        /// </summary>
        public SessionExceptionContext(ExceptionContextSettings settings) : base("field0")
        {
            if (settings == null) { throw new ArgumentNullException(nameof(settings)); }
            _settings = settings;
            if (!string.IsNullOrEmpty(settings.EncryptionKey))
            {
                _encryption = new KeyPayloadEncryption(settings.EncryptionKey);
            }
        }

        public override void Collect()
        {
            // A fresh report and a cleared cached string let a repeated Collect start over.
            _report = new ReportObject();
            _rawException = null;
            _report.Indented = _settings.Indented;

            // The sections are added in this order, and each step swallows its own failure. A
            // section that throws keeps whatever it had already added, and the later sections
            // still run.
            AddDetails();
            AddExceptionContext();
            AddEnvironmentContext();
            AddProcessContext();

            var envelope = CreateEnvelope();
            var entry = new ReportProperty("field1", _report);

            // When an encryptor is produced, the inner report is serialized unindented and
            // replaced by its encrypted string. The envelope then carries ciphertext in that slot,
            // while its own indentation still follows the settings.
            if (_encryption != null)
            {
                var encryptor = _encryption.CreateEncryptor();
                if (encryptor != null)
                {
                    _report.Indented = false;
                    entry.Value = encryptor.Encrypt(entry.Value.ToString());
                }
            }

            envelope.Add(entry);
            // From here on, Report and RawException refer to the whole envelope, not the inner
            // report.
            _report = envelope;
        }

        private ReportObject CreateEnvelope()
        {
            var envelope = new ReportObject { Indented = _settings.Indented };
            envelope.Add("field2", "field3");
            envelope.Add("field4", SessionException.ClientVersion);
            // Uses the base Timestamp when it is set, otherwise the current UTC time.
            envelope.Add("field5", Timestamp ?? DateTime.UtcNow);
            // Records only that a key was configured, even when CreateEncryptor returned null and
            // the content stayed unencrypted.
            envelope.Add("field6", !string.IsNullOrEmpty(_settings.EncryptionKey));
            return envelope;
        }

        private void AddDetails()
        {
            try
            {
                Report.Add("field7", Details);
            }
            catch
            {
            }
        }

        private void AddExceptionContext()
        {
            try
            {
                new ExceptionContextWriter(Report, _settings.ExceptionContext).Write();
            }
            catch
            {
            }
        }

        private void AddEnvironmentContext()
        {
            try
            {
                new EnvironmentContextWriter(Report, _settings.EnvironmentContext).Write();
            }
            catch
            {
            }
        }

        private void AddProcessContext()
        {
            try
            {
                new ProcessContextWriter(Report, _settings.ProcessContext).Write();
            }
            catch
            {
            }
        }
    }
}
