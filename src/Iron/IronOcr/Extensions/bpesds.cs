/*
 * Holds one license key together with its restriction settings: expiry and support dates, a
 * release-date ceiling, app-domain and assembly include and exclude lists, a platform, and a set
 * of runtime restrictions. Every constructor ends in Initialize, which stores the key and creates
 * empty collections, so the collection getters return non-null live objects that callers fill in
 * directly. IsExpired and IsDevelopmentOnly are derived by looking up an entry in the runtime
 * restrictions. Dispose clears only the key, exception type and context.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class bpesds : bpesfs
	{
		public string LicenseKey
		{
			get
			{
				return this.licenseKey;
			}
		}

		public DateTime CreatedUtc
		{
			get
			{
				return this.createdUtc;
			}
		}

		public bool IsExpired
		{
			get
			{
				// True only when the lookup on the runtime restrictions returns a non-null entry;
				// with an empty restriction set the lookup finds no entry here, so the result is
				// false.
				return this.runtimeRestrictions.yeirld(bpespg.pyapmn(bpeuss.vskuhw("", 57710), bpeusp.vskuhm(839))) != null;
			}
		}

		public bool IsDevelopmentOnly
		{
			get
			{
				return this.runtimeRestrictions.yeirld(bpespg.pyapmn(bpeuss.vskuhw("", 60352), bpeusp.vskuhm(840))) != null;
			}
		}

		public string UserEmail
		{
			get
			{
				return this.userEmail;
			}
			set
			{
				this.userEmail = value;
			}
		}

		public DateTime? ExpirationDate
		{
			get
			{
				return this.expirationDate;
			}
			set
			{
				this.expirationDate = value;
			}
		}

		public DateTime? SupportExpirationDate
		{
			get
			{
				return this.supportExpirationDate;
			}
			set
			{
				this.supportExpirationDate = value;
			}
		}

		public DateTime? ReleaseDateRestrictionMaximum
		{
			get
			{
				return this.releaseDateRestrictionMaximum;
			}
			set
			{
				this.releaseDateRestrictionMaximum = value;
			}
		}

		public string AppDomainRestriction
		{
			get
			{
				return this.appDomainRestriction;
			}
			set
			{
				this.appDomainRestriction = value;
			}
		}

		public bpesfu NetAssemblyRestriction
		{
			get
			{
				return this.netAssemblyRestriction;
			}
			set
			{
				this.netAssemblyRestriction = value;
			}
		}

		public bpesfy Platform
		{
			get
			{
				return this.platform;
			}
			set
			{
				this.platform = value;
			}
		}

		public ICollection<string> AppDomainRestrictions
		{
			get
			{
				return this.appDomainRestrictions;
			}
		}

		public ICollection<string> ExcludeAppDomainRestrictions
		{
			get
			{
				return this.excludeAppDomainRestrictions;
			}
		}

		public ICollection<bpesfm> NetAssemblyRestrictions
		{
			get
			{
				return this.netAssemblyRestrictions;
			}
		}

		public ICollection<bpesfn> ExcludeNetAssemblyRestrictions
		{
			get
			{
				return this.excludeNetAssemblyRestrictions;
			}
		}

		public ICollection<bpesdh> RuntimeRestrictions
		{
			get
			{
				return this.runtimeRestrictions;
			}
		}

		/// <summary>
		/// An empty key passes the null check below, so a parameterless instance has a key of ""
		/// rather than null.
		/// </summary>
		public bpesds() : this(string.Empty, null, null)
		{
		}

		internal bpesds(string licenseKey) : this(licenseKey, null, null)
		{
		}

		internal bpesds(string licenseKey, Type exceptionType, object context)
		{
			// Only null is rejected; an empty or whitespace key is accepted unchanged.
			if (licenseKey == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59380), bpeusp.vskuhm(841)));
			}
			this.Initialize(licenseKey, exceptionType, context);
		}

		~bpesds()
		{
			// Dispose(bool) never reads its argument, so the finalizer and the public Dispose
			// clear exactly the same fields.
			this.Dispose(bpeusp.vskuhm(2) != 0);
		}

		public void Dispose()
		{
			this.Dispose(bpeusp.vskuhm(0) != 0);
			// Stops the finalizer from repeating the clearing after an explicit Dispose.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// After this LicenseKey returns null, while dates, platform and all restriction
			// collections keep their values.
			this.licenseKey = null;
			this.exceptionType = null;
			this.context = null;
		}

		private void Initialize(string licenseKey, Type exceptionType, object context)
		{
			this.licenseKey = licenseKey;
			this.exceptionType = exceptionType;
			// The getters hand out these same list objects, so anything a caller adds is stored on
			// this instance.
			this.appDomainRestrictions = new List<string>();
			this.excludeAppDomainRestrictions = new List<string>();
			this.netAssemblyRestrictions = new List<bpesfm>();
			this.excludeNetAssemblyRestrictions = new List<bpesfn>();
			this.runtimeRestrictions = new bpesge();
			this.context = context;
		}

		private string userEmail;

		private string licenseKey;

		private Type exceptionType;

		private object context;

		private DateTime? expirationDate;

		private DateTime? supportExpirationDate;

		private DateTime? releaseDateRestrictionMaximum;

		private string appDomainRestriction;

		private bpesfu netAssemblyRestriction;

		private bpesfy platform;

		private List<string> excludeAppDomainRestrictions;

		private List<string> appDomainRestrictions;

		private ICollection<bpesfm> netAssemblyRestrictions;

		private ICollection<bpesfn> excludeNetAssemblyRestrictions;

		private bpesge runtimeRestrictions;

		/// <summary>
		/// Static, so one value is shared by all instances and is set once when the class is
		/// initialised.
		/// </summary>
		public static int StaticFlag = bpeusp.vskuhm(0);

		/// <summary>
		/// Field initialisers run before any constructor body, so this records the instance's
		/// creation time in UTC.
		/// </summary>
		private DateTime createdUtc = DateTime.UtcNow;
	}
}
