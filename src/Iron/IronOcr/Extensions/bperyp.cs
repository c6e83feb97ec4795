/*
 * Abstract holder of licence-style terms: a holder name, nullable start, end and updates-until
 * dates, notes, a kind and a scope value, and collections of products, hosts, features, limits and
 * entries. Scalar members use plain get/set properties. Each collection is created once in the
 * constructor and has only a getter, so callers change its contents but cannot replace it.
 * Subclasses supply LicenseKey and may release resources by overriding Dispose(bool).
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;

    internal abstract class bperyp : bpesfs, IDisposable
    {
        private string holder;
        private DateTime? startDate;
        private DateTime? endDate;
        private DateTime? updatesUntil;
        private string notes;
        private bpesfu kind;
        private bpesfy scope;
        private ICollection<string> products;
        private ICollection<string> hosts;
        private ICollection<bpesfm> features;
        private ICollection<bpesfn> limits;
        private bpesge entries;

        /// <summary>
        /// Every collection is created here, so on a new instance each collection getter returns an
        /// empty collection, not null.
        /// </summary>
        protected bperyp()
        {
            this.products = new List<string>();
            this.hosts = new List<string>();
            this.entries = new bpesge();
            this.limits = new List<bpesfn>();
            this.features = new List<bpesfm>();
        }

        public bpesfu Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        public string Holder
        {
            get
            {
                return this.holder;
            }
            set
            {
                this.holder = value;
            }
        }

        /// <summary>
        /// Nullable, like the other dates, so an unset date stays null rather than defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        public ICollection<string> Hosts
        {
            get
            {
                return this.hosts;
            }
        }

        public ICollection<bpesfm> Features
        {
            get
            {
                return this.features;
            }
        }

        public ICollection<bpesfn> Limits
        {
            get
            {
                return this.limits;
            }
        }

        public bpesfy Scope
        {
            get
            {
                return this.scope;
            }
            set
            {
                this.scope = value;
            }
        }

        public ICollection<string> Products
        {
            get
            {
                return this.products;
            }
        }

        /// <summary>
        /// The getter returns the bpesge field typed as ICollection&lt;bpesdh&gt;.
        /// </summary>
        public ICollection<bpesdh> Entries
        {
            get
            {
                return this.entries;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        public DateTime? UpdatesUntil
        {
            get
            {
                return this.updatesUntil;
            }
            set
            {
                this.updatesUntil = value;
            }
        }

        /// <summary>
        /// This has no backing field here, so each subclass decides how the key string is produced.
        /// </summary>
        public abstract string LicenseKey { get; }
        public string Notes
        {
            get
            {
                return this.notes;
            }
            set
            {
                this.notes = value;
            }
        }

        /// <summary>
        /// This runs only when Dispose() was not called first. Passing false tells an override that
        /// the call comes from the finalizer.
        /// </summary>
        ~bperyp()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// This calls Dispose(true) and then suppresses finalization, so the finalizer does not
        /// repeat the cleanup later.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The body is empty in this class. An override receives true from Dispose() and false from
        /// the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
