using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using DateTime = System.DateTime;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// A license key to unlock functionality for IronOCR.
	/// </summary>
	internal class LicenseKeyInfo
	{
		/// <summary>
		/// Tier prefixes. Lite, Starter and Professional are matched against the invoice segment.
		/// Unlimited, its alternate form, Plus and Suite are matched against the level segment.
		/// </summary>
		private static readonly string UnlimitedPrefix = oxyjcg.gvdrlh(32940);
		private static readonly string UnlimitedAltPrefix = oxyjcg.gvdrlh(32935);
		private static readonly string PlusPrefix = oxyjcg.gvdrlh(33005);
		private static readonly string SuitePrefix = oxyjcg.gvdrlh(33581);
		public static readonly string StarterPrefix = oxyjcg.gvdrlh(33573);
		public static readonly string ProfessionalPrefix = oxyjcg.gvdrlh(33568);
		public static readonly string LitePrefix = oxyjcg.gvdrlh(33570);

		/// <summary>
		/// Stored exactly as it was passed in. Every other field is read from the normalized copy.
		/// </summary>
		private readonly string rawKey;

		private readonly oxyilj packageId;

		private readonly string holderName;

		private readonly string holderEmail;

		private readonly string machineName;

		private readonly string middleSection;

		private readonly string checkSegment;

		private readonly string invoiceReference;

		private readonly string level;

		private readonly string dateSegment;

		private readonly DateTime keyDate;

		/// <summary>
		/// The raw key that was used to create this instance.
		/// </summary>
		public string RawKey => rawKey;

		/// <summary>
		/// The <see cref="T:IronOcr.AppPackageId" /> the key applies to.
		/// </summary>
		public oxyilj PackageId => packageId;

		/// <summary>
		/// The name of the license holder, from the key.
		/// </summary>
		public string HolderName => holderName;

		/// <summary>
		/// The email address of the license holder, from the key.
		/// </summary>
		public string HolderEmail => holderEmail;

		/// <summary>
		/// The machine name where the key was generated, from the key.
		/// </summary>
		public string MachineName => machineName;

		/// <summary>
		/// The reversed middle section of the key.
		/// </summary>
		public string MiddleSection => middleSection;

		/// <summary>
		/// A segment of the key, counted from its end.
		/// </summary>
		public string CheckSegment => checkSegment;

		/// <summary>
		/// The reference number of the invoice the key was generated for, from the key.
		/// </summary>
		public string InvoiceReference => invoiceReference;

		/// <summary>
		/// The <see cref="T:IronOcr.LicenseLevel" /> of the key, from the key.
		/// </summary>
		public string Level => level;

		/// <summary>
		/// The last segment of the key, which holds its date.
		/// </summary>
		public string DateSegment => dateSegment;

		/// <summary>
		/// The date encoded in the key.
		/// </summary>
		public DateTime KeyDate => keyDate;

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Lite" />.
		/// </summary>
		public bool IsLite => InvoiceReference.StartsWith(LitePrefix, (StringComparison)oxyjch.gvdrlk(7));

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Starter" />.
		/// </summary>
		public bool IsStarter => InvoiceReference.StartsWith(StarterPrefix, (StringComparison)oxyjch.gvdrlk(7));

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Professional" />.
		/// </summary>
		public bool IsProfessional => InvoiceReference.StartsWith(ProfessionalPrefix, (StringComparison)oxyjch.gvdrlk(7));

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Unlimited" />.
		/// </summary>
		public bool IsUnlimited => oxyiwk.lqehpa(Level, UnlimitedPrefix, (StringComparison)oxyjch.gvdrlk(7));

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Iron" />.
		/// </summary>
		public bool IsUnlimitedTier
		{
			// Accepts either the main or the alternate Unlimited prefix. IsUnlimited checks only
			// the main one.
			get
			{
				if (!oxyiwk.lqehpa(Level, UnlimitedPrefix, (StringComparison)oxyjch.gvdrlk(7)))
				{
					return oxyiwk.lqehpa(Level, UnlimitedAltPrefix, (StringComparison)oxyjch.gvdrlk(7));
				}
				return (byte)oxyjch.gvdrlk(1) != 0;
			}
		}

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Plus" />.
		/// </summary>
		public bool IsPlus => oxyiwk.lqehpa(Level, PlusPrefix, (StringComparison)oxyjch.gvdrlk(7));

		/// <summary>
		/// Whether this key grants <see cref="F:IronOcr.LicenseLevel.Suite" />.
		/// </summary>
		public bool IsSuite => oxyiwk.lqehpa(Level, SuitePrefix, (StringComparison)oxyjch.gvdrlk(7));

		/// <summary>
		/// The number of developer licenses covered by this key, from the key.
		/// </summary>
		public int DeveloperCount
		{
			// Only Starter keys have the count parsed from the level segment. Any other key gets
			// the fixed value from oxyjch.gvdrlk(0), which may differ from what GetDeveloperCount
			// returns for the same key.
			get
			{
				if (IsStarter)
				{
					// Can be -1 when the level segment does not match the count pattern.
					return ParseDeveloperCount(Level);
				}
				return oxyjch.gvdrlk(0);
			}
		}

		/// <summary>
		/// Whether this key work with .NET Core projects, from the key.
		/// </summary>
		public bool IsNetCoreCompatible => (IsUnlimitedTier ? 1 : 0) == oxyjch.gvdrlk(0);

		/// <summary>
		/// Tells if this key that works with all products
		/// </summary>
		public bool WorksWithAllProducts
		{
			get
			{
				if (!IsUnlimitedTier)
				{
					return (IsPlus ? 1 : 0) == oxyjch.gvdrlk(0);
				}
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
		}

		/// <summary>
		/// Whether this key grants all features for a license.
		/// </summary>
		public bool GrantsAllFeatures
		{
			get
			{
				if (!IsUnlimitedTier)
				{
					if (!IsLite)
					{
						return (IsStarter ? 1 : 0) == oxyjch.gvdrlk(0);
					}
					return (byte)oxyjch.gvdrlk(0) != 0;
				}
				return (byte)oxyjch.gvdrlk(1) != 0;
			}
		}

		/// <summary>
		/// Whether this key only grants features for a license.
		/// </summary>
		public bool GrantsLimitedFeatures
		{
			get
			{
				if (!IsLite && !IsStarter && !IsUnlimited)
				{
					return (IsPlus ? 1 : 0) == oxyjch.gvdrlk(0);
				}
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
		}

		/// <summary>
		/// Creates IronOcr key instance from its components.
		/// </summary>
		/// <param name="key">
		///   The raw key string.
		/// </param>
		/// <param name="license">The <paramref name="key" />'s <see cref="T:IronOcr.AppPackageId" />.</param>
		/// <exception cref="T:EvtaLiaware.Exceptions.LicensingException">
		///   If the key cannot be parsed, because it does not include all compoonents or
		///   the <paramref name="license" /> is invalid.
		/// </exception>
		public LicenseKeyInfo(string key, oxyilj license)
		{
			// Null or empty keys are rejected first with a logged LicensingException, before any
			// splitting.
			string normalized;
			string[] parts;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				string message = oxyjcg.gvdrlh(35962);
				EvtaLiaware.Logger.Log(message, (ConsoleColor)oxyjch.gvdrlk(10));
				throw new LicensingException(message);
			}
			// Validation throws on a wrong prefix or too few segments. The split below works on
			// the normalized text it returns, not on the raw key.
			normalized = ValidateKey(key, license);
			string source = normalized;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = source.Split(separators);
			rawKey = key;
			packageId = license;
			// Holder, e-mail and machine are counted from the start. Check, invoice, level and
			// date are counted from the end, so extra segments in the middle shift only
			// middleSection.
			holderName = parts[oxyjch.gvdrlk(0)];
			holderEmail = parts[oxyjch.gvdrlk(1)];
			machineName = parts[oxyjch.gvdrlk(4)];
			// Skips a fixed number of leading segments and takes a count that grows with the
			// total. It rejoins them and reverses the characters. Take yields nothing when that
			// count is zero or negative.
			middleSection = new string(Enumerable.ToArray(Enumerable.Reverse(string.Join(oxyjcg.gvdrlh(36012), Enumerable.Take(Enumerable.Skip(parts, (int)oxyjch.gvdrlk(7)), (int)parts.Length - oxyjch.gvdrlk(17))))));
			checkSegment = parts[parts.Length - oxyjch.gvdrlk(9)];
			invoiceReference = parts[parts.Length - oxyjch.gvdrlk(7)];
			level = parts[parts.Length - oxyjch.gvdrlk(4)];
			dateSegment = parts[parts.Length - oxyjch.gvdrlk(1)];
			// Throws LicensingException if the date segment does not parse, so a key with an
			// unreadable date never produces an instance.
			keyDate = ParseKeyDate(DateSegment);
		}

		/// <summary>
		/// Creates IronOcr key instance from its components, or null.
		/// </summary>
		/// <seealso cref="LicenseKeyInfo(string, oxyilj)" />.
		public static LicenseKeyInfo TryCreate(string key, oxyilj license)
		{
			// Any exception from the constructor, not only LicensingException, is logged and
			// turned into null.
			try
			{
				return new LicenseKeyInfo(key, license);
			}
			catch (Exception ex)
			{
				EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(36024) + ex.Message + oxyjcg.gvdrlh(36084), (ConsoleColor)oxyjch.gvdrlk(10));
			}
			return null;
		}

		/// <summary>
		/// Whether <paramref name="key" /> is valid for .NET Core projects.
		/// </summary>
		public static bool IsValidForNetCore(string key)
		{
			// Never throws on short input. Null, empty or too few segments give the fallback
			// result instead of the exception the constructor raises. The static helpers below
			// follow the same pattern.
			string[] parts;
			string invoice;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			// Only the invoice segment is checked here. The level segment is ignored.
			invoice = parts[parts.Length - oxyjch.gvdrlk(7)];
			return invoice.StartsWith(StarterPrefix, (StringComparison)oxyjch.gvdrlk(7));
		}

		/// <summary>
		/// Whether <paramref name="key" /> grants <see cref="F:IronOcr.LicenseLevel.Unlimited" />.
		/// </summary>
		public static bool IsUnlimitedKey(string key)
		{
			string[] parts;
			string levelPart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			// Either Unlimited prefix counts. This matches IsUnlimitedTier rather than
			// IsUnlimited.
			levelPart = parts[parts.Length - oxyjch.gvdrlk(4)];
			if (!oxyiwk.lqehpa(levelPart, UnlimitedPrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				return oxyiwk.lqehpa(levelPart, UnlimitedAltPrefix, (StringComparison)oxyjch.gvdrlk(7));
			}
			return (byte)oxyjch.gvdrlk(1) != 0;
		}

		/// <summary>
		/// Whether <paramref name="key" /> grants <see cref="F:IronOcr.LicenseLevel.Unlimited" />
		/// or <see cref="F:IronOcr.LicenseLevel.Suite" />.
		/// </summary>
		public static bool IsUnlimitedOrSuiteKey(string key)
		{
			string[] parts;
			string invoice;
			string levelPart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			invoice = parts[parts.Length - oxyjch.gvdrlk(7)];
			levelPart = parts[parts.Length - oxyjch.gvdrlk(4)];
			// Each prefix test short-circuits. Lite is consulted only when none of Unlimited,
			// Plus, Suite or Starter matched.
			if (!oxyiwk.lqehpa(levelPart, UnlimitedPrefix, (StringComparison)oxyjch.gvdrlk(7)) && !oxyiwk.lqehpa(levelPart, PlusPrefix, (StringComparison)oxyjch.gvdrlk(7)) && !oxyiwk.lqehpa(levelPart, SuitePrefix, (StringComparison)oxyjch.gvdrlk(7)) && !invoice.StartsWith(StarterPrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				return (invoice.StartsWith(LitePrefix, (StringComparison)oxyjch.gvdrlk(7)) ? 1 : 0) == oxyjch.gvdrlk(0);
			}
			return (byte)oxyjch.gvdrlk(0) != 0;
		}

		/// <summary>
		/// Whether <paramref name="key" /> grants <see cref="F:IronOcr.LicenseLevel.Suite" />.
		/// </summary>
		public static bool IsSuiteKey(string key)
		{
			string[] parts;
			string invoice;
			string levelPart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			invoice = parts[parts.Length - oxyjch.gvdrlk(7)];
			levelPart = parts[parts.Length - oxyjch.gvdrlk(4)];
			// Suite is checked only for keys whose invoice starts with the Lite prefix. All other
			// keys take the fixed result.
			if (invoice.StartsWith(LitePrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				return (oxyiwk.lqehpa(levelPart, SuitePrefix, (StringComparison)oxyjch.gvdrlk(7)) ? 1 : 0) == oxyjch.gvdrlk(0);
			}
			return (byte)oxyjch.gvdrlk(0) != 0;
		}

		/// <summary>
		/// Determines <paramref name="key" />'s <see cref="T:IronOcr.LicenseLevel" />, from the
		/// key.
		/// </summary>
		public static string GetLicenseLevel(string key)
		{
			string[] parts;
			string invoice;
			string levelPart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return null;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return null;
			}
			invoice = parts[parts.Length - oxyjch.gvdrlk(7)];
			levelPart = parts[parts.Length - oxyjch.gvdrlk(4)];
			// Order matters: the first matching invoice prefix decides, Lite before Starter before
			// Professional. Keys that match none give null.
			if (invoice.StartsWith(LitePrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				if (!oxyiwk.lqehpa(levelPart, SuitePrefix, (StringComparison)oxyjch.gvdrlk(7)))
				{
					return oxyjcg.gvdrlh(36086);
				}
				return oxyjcg.gvdrlh(36062);
			}
			if (invoice.StartsWith(StarterPrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				return oxyjcg.gvdrlh(36048);
			}
			if (invoice.StartsWith(ProfessionalPrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				// Within Professional, Unlimited is tested before Plus. Only the main Unlimited
				// prefix is tested here.
				if (oxyiwk.lqehpa(levelPart, UnlimitedPrefix, (StringComparison)oxyjch.gvdrlk(7)))
				{
					return oxyjcg.gvdrlh(36657);
				}
				if (oxyiwk.lqehpa(levelPart, PlusPrefix, (StringComparison)oxyjch.gvdrlk(7)))
				{
					return oxyjcg.gvdrlh(36631);
				}
				return oxyjcg.gvdrlh(36730);
			}
			return null;
		}

		/// <summary>
		/// Determines only the features of <see cref="T:IronOcr.LicenseLevel" /> is allowed, from the
		/// key.
		/// </summary>
		public static bool HasSuiteLevel(string key)
		{
			string[] parts;
			string levelPart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return (byte)oxyjch.gvdrlk(0) != 0;
			}
			levelPart = parts[parts.Length - oxyjch.gvdrlk(4)];
			return oxyiwk.lqehpa(levelPart, SuitePrefix, (StringComparison)oxyjch.gvdrlk(7));
		}

		/// <summary>
		/// Determines the number of developer licenses <paramref name="key" /> covers, from the
		/// key.
		/// </summary>
		public static int GetDeveloperCount(string key)
		{
			string[] parts;
			string levelPart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return (int)oxyjch.gvdrlk(0);
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return (int)oxyjch.gvdrlk(0);
			}
			// Unlike DeveloperCount, this parses the level segment for every tier, so non-Starter
			// keys can get a parsed number or -1.
			levelPart = parts[parts.Length - oxyjch.gvdrlk(4)];
			return ParseDeveloperCount(levelPart);
		}

		/// <summary>
		/// Determines the expiry date for <paramref name="key" />, from the key.
		/// </summary>
		public static DateTime? GetExpiryDate(string key)
		{
			string[] parts;
			string datePart;
			bool isEmpty;
			if (key == null || key == "")
			{
				isEmpty = (byte)oxyjch.gvdrlk(1) != 0;
			}
			else
			{
				isEmpty = (byte)oxyjch.gvdrlk(0) != 0;
			}
			if (isEmpty)
			{
				return null;
			}
			key = NormalizeKey(key);
			string normalized = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			parts = normalized.Split(separators);
			if (parts.Length < oxyjch.gvdrlk(19))
			{
				return null;
			}
			datePart = parts[parts.Length - oxyjch.gvdrlk(1)];
			return ParseKeyDate(datePart);
		}

		/// <summary>
		/// Returns -1 when the pattern does not match. If the captured group is not an int in
		/// range, int.Parse throws, and that is not caught here.
		/// </summary>
		private static int ParseDeveloperCount(string key)
		{
			string pattern = oxyjcg.gvdrlh(36767);
			Match match = Regex.Match(key, pattern, (RegexOptions)oxyjch.gvdrlk(31));
			if (!match.Success)
			{
				return -1;
			}
			return int.Parse(match.Groups[oxyjch.gvdrlk(1)].Value, CultureInfo.InvariantCulture);
		}

		private string ValidateKey(string key, oxyilj license)
		{
			string originalKey = key;
			key = NormalizeKey(key);
			string packagePrefix;
			if (license != null)
			{
				// With a package given, the expected prefix is its xestlm text, uppercased and
				// trimmed, with one substring replaced.
				packagePrefix = license.xestlm.ToUpperInvariant().Trim().Replace(oxyjcg.gvdrlh(36830), oxyjcg.gvdrlh(36824));
			}
			else
			{
				// Without a package, the expected prefix is the key's own first segment,
				// uppercased and trimmed.
				string source = key;
				char[] separators = new char[oxyjch.gvdrlk(1)];
				separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
				packagePrefix = source.Split(separators).First().ToUpperInvariant().Trim();
			}
			string expectedPrefix = packagePrefix;
			int startsValid;
			// A key is rejected when it starts with neither the expected prefix nor the second
			// accepted prefix.
			if (!key.StartsWith(expectedPrefix, (StringComparison)oxyjch.gvdrlk(7)))
			{
				startsValid = (key.StartsWith(oxyjcg.gvdrlh(36826), (StringComparison)oxyjch.gvdrlk(7)) ? 1 : 0);
			}
			else
			{
				startsValid = (byte)oxyjch.gvdrlk(1);
			}
			if ((byte)startsValid == 0)
			{
				string message = oxyjcg.gvdrlh(36396);
				EvtaLiaware.Logger.Log(message, (ConsoleColor)oxyjch.gvdrlk(10));
				throw new LicensingException(message);
			}
			string normalized = key;
			char[] splitters = new char[oxyjch.gvdrlk(1)];
			splitters[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(22);
			// This is the same oxyjch.gvdrlk(19) minimum the static helpers test after the same
			// normalization, so a key they accept passes this count too.
			if (normalized.Split(splitters).Count() < oxyjch.gvdrlk(19))
			{
				EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(36479), (ConsoleColor)oxyjch.gvdrlk(10));
				// Null-conditional, so the message still builds when no package was given.
				string packageName = license?.xestlm;
				// Slots that are never filled stay null, and string.Concat treats them as empty.
				string[] pieces = new string[oxyjch.gvdrlk(16)];
				pieces[oxyjch.gvdrlk(0)] = oxyjcg.gvdrlh(36586);
				pieces[oxyjch.gvdrlk(1)] = packageName;
				pieces[oxyjch.gvdrlk(4)] = oxyjcg.gvdrlh(36569);
				pieces[oxyjch.gvdrlk(7)] = originalKey;
				pieces[oxyjch.gvdrlk(9)] = oxyjcg.gvdrlh(33074);
				throw new LicensingException(string.Concat(pieces));
			}
			return key;
		}

		/// <summary>
		/// Removes every regex match, then applies one oxyiwk.lqehox substitution. All splitting
		/// happens afterwards, so segments are cut only from the cleaned text.
		/// </summary>
		private static string NormalizeKey(string key)
		{
			string input = Regex.Replace(key, oxyjcg.gvdrlh(33264), "");
			input = oxyiwk.lqehox(input, oxyjcg.gvdrlh(33228), oxyjcg.gvdrlh(33230));
			return input;
		}

		/// <summary>
		/// Splits the date segment on its own separator character and keeps a fixed number of
		/// trailing pieces in their original order, rejoined. Leading pieces beyond that are
		/// dropped.
		/// </summary>
		private static string ExtractDatePart(string key)
		{
			string separator = oxyjcg.gvdrlh(33224);
			string value = key;
			char[] separators = new char[oxyjch.gvdrlk(1)];
			separators[oxyjch.gvdrlk(0)] = (char)oxyjch.gvdrlk(15);
			return string.Join(separator, Enumerable.ToArray(Enumerable.Reverse(Enumerable.Take(Enumerable.Reverse(value.Split(separators)), (int)oxyjch.gvdrlk(7)))));
		}

		private static DateTime ParseKeyDate(string key)
		{
			try
			{
				string input = ExtractDatePart(key);
				// Parsed with the invariant culture, so the result does not depend on the
				// machine's regional settings.
				return DateTime.ParseExact(input, oxyjcg.gvdrlh(33226), CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				// The message carries the inner error text and the offending segment. The caught
				// exception is not attached as an inner exception.
				string message = oxyjcg.gvdrlh(33246) + ex.Message + oxyjcg.gvdrlh(32812) + key + oxyjcg.gvdrlh(32895);
				EvtaLiaware.Logger.Log(message, (ConsoleColor)oxyjch.gvdrlk(10));
				throw new LicensingException(message);
			}
		}
	}
}
