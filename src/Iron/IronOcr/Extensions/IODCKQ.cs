/*
 * Keeps a thread-safe, per-Type string cache with optional time-based expiry, plus a resolver that
 * tries a shared default resolver before a parent resolver. A second type is an exception that
 * carries compilation errors under a fixed result code. SetCachedValue stores a value and its UTC
 * timestamp together under one lock. GetCachedValue returns the value only while IsCacheValid
 * judges that timestamp fresh. Both dictionaries are guarded by syncRoot, so any code that touches
 * them must take that lock. Subclasses supply Name and may override lookup, storage, resolution or
 * the validity rule.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal abstract class TypeCacheBase : IResolver, ITypeCache
    {
        /// <summary>
        /// This dictionary moves in step with cacheTimes: SetCachedValue writes both for the same
        /// key, so a key here also has a timestamp.
        /// </summary>
        private Dictionary<Type, string> cachedValues;

        private Dictionary<Type, DateTime> cacheTimes;

        /// <summary>
        /// Settings can be replaced or set to null through the property. A null value makes
        /// IsCacheValid treat every entry as fresh.
        /// </summary>
        private CacheSettings settings;

        private object syncRoot;
        private IResolver parent;

        public abstract string Name { get; }

        public IResolver Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public CacheSettings Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
            }
        }

        public TypeCacheBase()
        {
            syncRoot = new object();
            cachedValues = new Dictionary<Type, string>();
            cacheTimes = new Dictionary<Type, DateTime>();
            settings = new CacheSettings();
        }

        public virtual string GetCachedValue(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            object obj = syncRoot;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(obj, ref lockTaken);
                if (IsCacheValid(type))
                {
                    string value;
                    // A stored null and a missing or expired entry both return null, so callers
                    // cannot tell them apart.
                    if (cachedValues.TryGetValue(type, out value))
                    {
                        return value;
                    }
                }

                return null;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        public virtual void SetCachedValue(Type type, string value)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            object obj = syncRoot;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(obj, ref lockTaken);
                cachedValues[type] = value;
                cacheTimes[type] = DateTime.UtcNow;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        /// <summary>
        /// Asks the shared DefaultResolver first and consults Parent only when that yields null.
        /// With no parent the result is null. A chain of parents is walked one link per call.
        /// </summary>
        public virtual object Resolve(Type type)
        {
            object obj = DefaultResolver.Instance.Resolve(type);
            if (obj != null)
            {
                return obj;
            }

            IResolver resolver = Parent;
            if (resolver != null)
            {
                return resolver.Resolve(type);
            }

            return null;
        }

        /// <summary>
        /// GetCachedValue calls this while it holds syncRoot, so overrides run under that lock.
        /// </summary>
        protected virtual bool IsCacheValid(Type type)
        {
            CacheSettings cacheSettings = Settings;
            if (cacheSettings == null)
            {
                return true;
            }

            TimeSpan? expiration = cacheSettings.Expiration;
            if (!expiration.HasValue)
            {
                return true;
            }

            DateTime value;
            // An entry with no timestamp counts as stale whenever an expiration is set.
            if (!cacheTimes.TryGetValue(type, out value))
            {
                return false;
            }

            // Freshness is strict. An entry written at time T with a 5-minute expiration is served
            // at T+4m, but not at exactly T+5m or later.
            return value.Add(expiration.Value) > DateTime.UtcNow;
        }
    }
}
namespace IronOcr.Extensions
{
    internal sealed class CompilationException : ProcessingException
    {
        private IEnumerable<CompilationError> errors;

        public IEnumerable<CompilationError> Errors
        {
            get { return errors; }
        }

        /// <summary>
        /// The errors sequence is kept by reference rather than copied, so Errors yields whatever
        /// that sequence produces when it is enumerated.
        /// </summary>
        public CompilationException(IEnumerable<CompilationError> errors)
            : base(ResultCode.COMPILATION_FAILURE)
        {
            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            this.errors = errors;
        }
    }
}
