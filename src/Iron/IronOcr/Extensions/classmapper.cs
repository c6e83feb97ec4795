/*
 * Measures, keys and reports usage data. UsageTimer counts Record calls and keeps the time of the
 * first call and of the latest later one. UsageKey pairs a name and a category as a dictionary key
 * for UsageTimer values, which UsageStatistics holds in three maps. UsageReport builds its output
 * in ygihfx: it makes a root object, runs three collectors into a fresh inner document, wraps that
 * document in a section and can encrypt the section, then attaches it to the root. ReportOptions,
 * with its nested CollectorOptions, supplies the flags, settings and optional key for that
 * process.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class UsageTimer
	{
		private DateTime startTime;

		private DateTime? endTime;

		private string name;

		private string category;

		private int callCount;

		public string Name
		{
			set
			{
				name = value;
			}
		}

		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}

		public int CallCount
		{
			get
			{
				return callCount;
			}
			set
			{
				callCount = value;
			}
		}

		public DateTime StartTime
		{
			get
			{
				return startTime;
			}
		}

		public DateTime? EndTime
		{
			get
			{
				return endTime;
			}
		}

		/// <summary>
		/// This is null until Record has run at least twice, since only the second and later calls
		/// set endTime. After that it spans the first call to the latest call.
		/// </summary>
		public TimeSpan? Duration
		{
			get
			{
				if (!endTime.HasValue)
				{
					return null;
				}
				return endTime.Value - startTime;
			}
		}

		/// <summary>
		/// Both arguments must be non-null and are checked before any field is set, so a failed
		/// check leaves no half-built timer.
		/// </summary>
		public UsageTimer(string name, string category)
		{
			if (name == null)
			{
				throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 57633), iodiil.agynah(945)));
			}
			if (category == null)
			{
				throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59629), iodiil.agynah(946)));
			}
			Name = name;
			Category = category;
		}

		/// <summary>
		/// The first call, when CallCount is 0, stamps the start time and each later call
		/// overwrites the end time. For example, calls at t0, t1 and t2 leave start t0, end t2 and
		/// CallCount 3. Because CallCount has a public setter, setting it back to 0 makes the next
		/// call restart the start time.
		/// </summary>
		public void Record()
		{
			if (CallCount == 0)
			{
				startTime = DateTime.UtcNow;
			}
			else
			{
				endTime = DateTime.UtcNow;
			}
			CallCount++;
		}
	}
	internal struct UsageKey : IEquatable<UsageKey>
	{
		public readonly string Name;

		public readonly string Category;

		public UsageKey(string name, string category)
		{
			if (name == null)
			{
				throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 58320), iodiil.agynah(947)));
			}
			if (category == null)
			{
				throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63698), iodiil.agynah(948)));
			}
			Name = name;
			Category = category;
		}

		/// <summary>
		/// Name and Category are compared as plain strings, and both must match for the keys to be
		/// equal.
		/// </summary>
		public bool Equals(UsageKey other)
		{
			if (!string.Equals(Name, other.Name))
			{
				return false;
			}
			return string.Equals(Category, other.Category);
		}

		/// <summary>
		/// The two hashes are combined with XOR, so keys that hold the same two strings in swapped
		/// fields hash the same and are then told apart only by Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return iodcql.csihfr(Name) ^ iodcql.csihfr(Category);
		}
	}
	/// <summary>
	/// Holds a source, the last exception and three maps from UsageKey to UsageTimer. Only the map
	/// references are fixed, not their contents.
	/// </summary>
	internal sealed class UsageStatistics
	{
		private iodcrr source;

		private Exception lastException;

		private readonly Dictionary<UsageKey, UsageTimer> primaryEntries;

		private readonly Dictionary<UsageKey, UsageTimer> secondaryEntries;

		private readonly Dictionary<UsageKey, UsageTimer> tertiaryEntries;

		public iodcrr Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}

		public Exception LastException
		{
			set
			{
				lastException = value;
			}
		}

		public Dictionary<UsageKey, UsageTimer> PrimaryEntries
		{
			get
			{
				return primaryEntries;
			}
		}

		public Dictionary<UsageKey, UsageTimer> SecondaryEntries
		{
			get
			{
				return secondaryEntries;
			}
		}

		public Dictionary<UsageKey, UsageTimer> TertiaryEntries
		{
			get
			{
				return tertiaryEntries;
			}
		}
	}
	internal sealed class UsageReport : iodcoy
	{
		private ReportOptions options;

		private iodcpb encryptorProvider;

		private iodcqg document;

		private string cachedText;

		/// <summary>
		/// The text is rendered from document once and then reused. ygihfx clears the cache so the
		/// next read renders the new result.
		/// </summary>
		public override string ytksoe
		{
			get
			{
				if (cachedText == null)
				{
					cachedText = document.ToString();
				}
				return cachedText;
			}
		}

		internal iodcqg Document
		{
			get
			{
				return document;
			}
		}

		/// <summary>
		/// A non-empty Key creates the encryptor provider. With a null or empty Key, ygihfx leaves
		/// its output unencrypted.
		/// </summary>
		public UsageReport(ReportOptions options)
			: base(ioddbf.ucsqxp(iodiio.agynar("", 61172), iodiil.agynah(949)))
		{
			if (options == null)
			{
				throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60350), iodiil.agynah(950)));
			}
			this.options = options;
			if (!string.IsNullOrEmpty(options.Key))
			{
				encryptorProvider = new iodcpd(options.Key);
			}
		}

		public override void ygihfx()
		{
			// The collectors write into this new inner document, while the root made next stays
			// separate until the end.
			document = new iodcqg();
			cachedText = null;
			iodcqg root = CreateRoot();
			AppendBaseValue();
			RunFirstCollector();
			RunSecondCollector();
			RunThirdCollector();
			// This flag is set only after all collectors have run.
			document.jxynsk = options.FormatOutput;
			iodcqe section = new iodcqe(ioddbf.ucsqxp(iodiio.agynar("", 63720), iodiil.agynah(951)), document);
			if (encryptorProvider != null)
			{
				// The provider may return no encryptor, and then the section is kept as plain
				// data.
				iodcoz encryptor = encryptorProvider.xrvgve();
				if (encryptor != null)
				{
					// The flag that came from FormatOutput is cleared first, so the encrypted text
					// is built from unformatted output.
					document.jxynsk = false;
					section.ffhext = encryptor.wepldl(section.ffhext.ToString());
				}
			}
			root.Add(section);
			// From here Document and ytksoe refer to the root, which now contains the section.
			document = root;
		}

		private iodcqg CreateRoot()
		{
			iodcqg root = new iodcqg
			{
				jxynsk = options.FormatOutput
			};
			root.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 58498), iodiil.agynah(952)), ioddbf.ucsqxp(iodiio.agynar("", 59651), iodiil.agynah(953)));
			root.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 58409), iodiil.agynah(954)), iodcoy.oaafnq);
			// The inherited wqgkpr value is used when it is set, otherwise the current UTC time.
			root.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 57571), iodiil.agynah(955)), wqgkpr ?? DateTime.UtcNow);
			// This records only whether a key was given, never the key itself.
			root.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 61538), iodiil.agynah(956)), !string.IsNullOrEmpty(options.Key));
			return root;
		}

		/// <summary>
		/// A failure while adding this value is ignored so the report is still built.
		/// </summary>
		private void AppendBaseValue()
		{
			try
			{
				Document.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 61834), iodiil.agynah(957)), wqgkpp);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each collector runs in its own try block, so one that throws neither stops the later
		/// ones nor removes what it had already written.
		/// </summary>
		private void RunFirstCollector()
		{
			try
			{
				new iodcoe(Document, options.CollectorOptions).yowfuf();
			}
			catch
			{
			}
		}

		private void RunSecondCollector()
		{
			try
			{
				new iodcoc(Document, options.PrimarySettings).yowfuf();
			}
			catch
			{
			}
		}

		private void RunThirdCollector()
		{
			try
			{
				new iodcoj(Document, options.SecondarySettings).yowfuf();
			}
			catch
			{
			}
		}
	}
	internal sealed class CollectorOptions
	{
		private bool isPrimaryEnabled;

		private bool isSecondaryEnabled;

		private bool isTertiaryEnabled;

		private List<string> extraKeys;

		public bool IsPrimaryEnabled
		{
			get
			{
				return isPrimaryEnabled;
			}
			set
			{
				isPrimaryEnabled = value;
			}
		}

		public bool IsSecondaryEnabled
		{
			get
			{
				return isSecondaryEnabled;
			}
			set
			{
				isSecondaryEnabled = value;
			}
		}

		public bool IsTertiaryEnabled
		{
			get
			{
				return isTertiaryEnabled;
			}
			set
			{
				isTertiaryEnabled = value;
			}
		}

		public List<string> ExtraKeys
		{
			get
			{
				return extraKeys;
			}
			set
			{
				extraKeys = value;
			}
		}

		/// <summary>
		/// By default all three flags are on and ExtraKeys starts empty rather than null.
		/// </summary>
		public CollectorOptions()
		{
			IsPrimaryEnabled = true;
			IsSecondaryEnabled = true;
			IsTertiaryEnabled = true;
			ExtraKeys = new List<string>();
		}
	}
	internal sealed class ReportOptions
	{
		private CollectorOptions collectorOptions;

		private iodcol primarySettings;

		private iodcom secondarySettings;

		private iodcon tertiarySettings;

		private string key;

		private iodcrh target;

		private bool formatOutput;

		public CollectorOptions CollectorOptions
		{
			get
			{
				return collectorOptions;
			}
			set
			{
				collectorOptions = value;
			}
		}

		public iodcol PrimarySettings
		{
			get
			{
				return primarySettings;
			}
			set
			{
				primarySettings = value;
			}
		}

		public iodcom SecondarySettings
		{
			get
			{
				return secondarySettings;
			}
			set
			{
				secondarySettings = value;
			}
		}

		public iodcon TertiarySettings
		{
			get
			{
				return tertiarySettings;
			}
			set
			{
				tertiarySettings = value;
			}
		}

		public string Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		public iodcrh Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		public bool FormatOutput
		{
			get
			{
				return formatOutput;
			}
			set
			{
				formatOutput = value;
			}
		}

		/// <summary>
		/// Key stays null, so a default instance gives unencrypted output, and FormatOutput is
		/// false and Target is null.
		/// </summary>
		public ReportOptions()
		{
			CollectorOptions = new CollectorOptions();
			TertiarySettings = new iodcon();
			SecondarySettings = new iodcom();
			PrimarySettings = new iodcol();
		}
	}
}
