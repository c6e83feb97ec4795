/*
 * Resolves a license key for a product and decides whether it passes, caching the outcome. clftkt
 * and clftky obtain a key (from lgvfjd, a per-product cache, or embedded resources via clftla) and
 * pass it to clftku, which runs a fixed chain of checks and records each result in validationCache
 * under (key, product). Assigning a different value to lgvfjd resets licenseVerified and clears
 * validationCache, so later calls run the chain again. While lgvfjc is true, the check methods
 * return false or throw without running the chain. The internal clftl* helpers build a tetjfh from
 * the key and ask a tetivn validator single questions.
 */
using System;
using Iron.Ocr.Bus;
using Iron.Ocr.Configuration;
using Iron.Ocr.License;
using Iron.Ocr.Utilities;
using EvtaLiaware.Exceptions;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading;

namespace Iron.Ocr.Extensions
{
	internal static class tetjek
	{
		/// <summary>
		/// Maps product.wktuwl to the key found for it. After a failed search an empty string is
		/// stored, so later lookups return that empty string instead of searching resources again.
		/// </summary>
		private static readonly ConcurrentDictionary<string, string> cachedLicenseKeys = new ConcurrentDictionary<string, string>();

		/// <summary>
		/// Only a cached true short-circuits clftku; cached false entries are written, but the
		/// chain still runs again for them.
		/// </summary>
		private static readonly ConcurrentDictionary<(string, tetiug), bool> validationCache = new ConcurrentDictionary<(string, tetiug), bool>();

		/// <summary>
		/// Set once any full chain passes. From then on clftkt returns true for every product
		/// without checking, until lgvfjd is set to a different value.
		/// </summary>
		private static bool licenseVerified = false;

		/// <summary>
		/// Taken only by clftkt, around its read of licenseVerified.
		/// </summary>
		private static readonly object syncRoot = new object();

		private static string currentLicenseKey = null;

		private static bool checksDisabled = false;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool lgvfjc
		{
			get
			{
				return checksDisabled;
			}
			set
			{
				checksDisabled = value;
			}
		}

		public static string lgvfjd
		{
			get
			{
				return currentLicenseKey;
			}
			set
			{
				// tetjfa.wwohio runs on every assignment, before the comparison, even when the
				// value is unchanged.
				tetjfa.wwohio();
				// Assigning the same key keeps the verified flag and cache. Any different value,
				// including null, forces validation to run again.
				if (currentLicenseKey != value)
				{
					licenseVerified = false;
					currentLicenseKey = value;
					validationCache.Clear();
				}
			}
		}

		/// <summary>
		/// Returns true at once if an earlier chain passed. Otherwise it resolves the key with
		/// clftla and validates it; the message is discarded.
		/// </summary>
		public static bool clftkt(tetiug product, bool ignoreForeignExceptions = false)
		{
			if (lgvfjc)
			{
				return false;
			}
			object obj = syncRoot;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				if (licenseVerified)
				{
					return true;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
			string message;
			return clftku(product, clftla(product), out message, ignoreForeignExceptions);
		}

		/// <summary>
		/// Steps run in this order: missing key, cached success, tetjen.tkposl, tetjeo.axldck,
		/// development use, tetixh exception, tetjen.tkposm, then tetivo/tetjdl. After the cache
		/// check, each failing step stores false for (key, product) and returns false, with its
		/// text in message. Only a full pass sets licenseVerified and caches true.
		/// </summary>
		public static bool clftku(tetiug product, string key, out string message, bool ignoreForeignExceptions = false)
		{
			if (lgvfjc)
			{
				message = "Using EvtaLiaware outside EvtaLiaware product code";
				return false;
			}
			if (IsLicenseKeyMissing(key, product, out message))
			{
				// Returns before the cache is read or written, so a missing key leaves no cache
				// entry.
				return false;
			}
			if (validationCache.TryGetValue((key, product), out var value) && value)
			{
				return true;
			}
			if (IsLicenseExempt(product, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (IsLicenseAccepted(key, product, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (IsDevelopmentUseRefused(key, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (HasLicenseException(key, product, out message))
			{
				// With ignoreForeignExceptions, a message starting "The current exception did not
				// come" is only logged and the chain goes on to the later checks. Any other
				// exception message fails here.
				if (ignoreForeignExceptions && message != null && message.StartsWith("The current exception did not come"))
				{
					EvtaLiaware.Logger.Log("Exception in license key check: " + product.wktuwl + " - ignoring", ConsoleColor.Yellow);
				}
				else
				{
					validationCache.AddOrUpdate((key, product), false, (k, v) => false);
					return false;
				}
			}
			if (IsLicenseRejected(key, product, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			if (IsLicenseInvalid(key, product, out message))
			{
				validationCache.AddOrUpdate((key, product), false, (k, v) => false);
				return false;
			}
			licenseVerified = true;
			validationCache.AddOrUpdate((key, product), true, (k, v) => true);
			return true;
		}

		/// <summary>
		/// Tries three resource names in turn: as given, lower-cased, then with dots replaced by
		/// underscores. For example "A.B", then "a.b", then "A_B". The first non-blank text wins,
		/// and the third result is returned even if blank. Any exception is logged and null is
		/// returned.
		/// </summary>
		public static string clftkv(string resourceName, Assembly assembly)
		{
			try
			{
				tetivh reader = new tetivh();
				string text = reader.wyujmd(resourceName, assembly);
				if (!string.IsNullOrWhiteSpace(text))
				{
					return text;
				}
				text = reader.wyujmd(resourceName.ToLowerInvariant(), assembly);
				if (!string.IsNullOrWhiteSpace(text))
				{
					return text;
				}
				text = reader.wyujmd(resourceName.Replace('.', '_'), assembly);
				return text;
			}
			catch (Exception ex)
			{
				EvtaLiaware.Logger.Log("Error server licenses", ex, ConsoleColor.Red);
			}
			return null;
		}

		[Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
		public static bool clftkw()
		{
			return clftkx();
		}

		/// <summary>
		/// Always false while lgvfjc is set; otherwise the answer comes from tetjfj.vduqrb.
		/// </summary>
		public static bool clftkx()
		{
			if (!lgvfjc)
			{
				return tetjfj.vduqrb();
			}
			return false;
		}

		/// <summary>
		/// A non-blank key argument takes precedence over clftla's lookup. A failure throws
		/// LicensingException with the chain's message, or with an empty string when that message
		/// is null.
		/// </summary>
		public static void clftky(tetiug product, string key = null)
		{
			if (lgvfjc)
			{
				throw new LicensingException(product);
			}
			string licenseKey = ((!string.IsNullOrWhiteSpace(key)) ? key : clftla(product));
			if (!clftku(product, licenseKey, out var message, false))
			{
				throw new LicensingException(message ?? "");
			}
		}

		/// <summary>
		/// Returns null for a blank key and also when tetjfh.ispdkg throws.
		/// </summary>
		public static DateTime? clftkz(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
			{
				return null;
			}
			try
			{
				return tetjfh.ispdkg(key);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Lookup order is the trimmed lgvfjd, then the per-product cache, then a resource named
		/// product.wktuwl, then a resource with an empty name, both read from the product.wktuwj
		/// assembly. A key found in a resource is cached and assigned to lgvfjd, and that setter
		/// resets verification state. When nothing is found, "" is cached and null is returned; the
		/// next call gets "" from the cache.
		/// </summary>
		public static string clftla(tetiug product)
		{
			string licenseKey = (lgvfjd ?? "").Trim();
			if (licenseKey != null && licenseKey != "")
			{
				EvtaLiaware.Logger.Log("Cleared cached licence from app.config/environment variable: ", ConsoleColor.Yellow);
				return licenseKey;
			}
			if (cachedLicenseKeys.TryGetValue(product.wktuwl, out var value))
			{
				return value;
			}
			string resourceName = product.wktuwl + "";
			licenseKey = clftkv(resourceName, product.wktuwj);
			if (licenseKey != null && licenseKey != "")
			{
				cachedLicenseKeys.AddOrUpdate(product.wktuwl, licenseKey, (k, v) => licenseKey);
				lgvfjd = licenseKey;
				EvtaLiaware.Logger.Log("", ConsoleColor.Yellow);
				return licenseKey;
			}
			resourceName = "";
			licenseKey = clftkv(resourceName, product.wktuwj);
			if (licenseKey != null && licenseKey != "")
			{
				cachedLicenseKeys.AddOrUpdate(product.wktuwl, licenseKey, (k, v) => licenseKey);
				lgvfjd = licenseKey;
				EvtaLiaware.Logger.Log("", ConsoleColor.Yellow);
				return licenseKey;
			}
			cachedLicenseKeys.TryAdd(product.wktuwl, "");
			return null;
		}

		/// <summary>
		/// Loads the stored record keyed by product name and tetjfa.wwohil(). With no record, or no
		/// expiry on it, it saves an expiry days from now (UTC) and returns false. Otherwise only
		/// dates are compared. Example: an expiry on the 3rd checked on the 4th gives -1 and
		/// returns true, while an expiry of today gives 0 and returns false.
		/// </summary>
		public static bool clftlb(tetiug product, int days)
		{
			tetjew record = tetjgm<tetjew>.cmrfch(product.wktuwl ?? "", tetjfa.wwohil());
			if (record == null)
			{
				record = new tetjew();
				record.faivtu = tetjfa.wwohil();
				record.tnmcxc = product.wktuwl;
				record.faivtv = DateTime.UtcNow.AddDays(days);
				record.cmrfcj();
				return false;
			}
			DateTime? expiry = record.faivtv;
			if (!expiry.HasValue)
			{
				record.faivtv = DateTime.UtcNow.AddDays(days);
				record.cmrfcj();
				return false;
			}
			expiry = record.faivtv;
			DateTime expiryDate = expiry.Value.Date;
			TimeSpan timeSpan = expiryDate - DateTime.UtcNow.Date;
			return timeSpan.TotalDays <= -1.0;
		}

		public static string clftlc(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
			{
				return null;
			}
			try
			{
				return tetjfh.ispdkd(key);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The four checks run in order and the first failure wins. The last two set fixed messages
		/// because their validators return only a bool.
		/// </summary>
		internal static bool clftld(string key, tetiug product, out string message)
		{
			if (!clftlh(key, product, out message))
			{
				return false;
			}
			if (!clftli(key, product, out message))
			{
				return false;
			}
			if (!clftlj(key, product))
			{
				message = "IronOCR license key has expired";
				return false;
			}
			if (!clftlk(key, product))
			{
				message = "IronOCR trial license key has expired";
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Failures from neymtn and neymtp keep the validator's own message. Failures from neymtr
		/// and neymtt build one through tetjfb.xxqobf with empty detail.
		/// </summary>
		internal static bool clftle(string key, tetiug product, out string message)
		{
			string detail = null;
			tetjfh licenseData = new tetjfh(key, product);
			tetivn validator = new tetivn(licenseData);
			if (!validator.neymtn(product, out message))
			{
				return false;
			}
			if (!validator.neymtp(product, out message))
			{
				return false;
			}
			if (!validator.neymtr())
			{
				detail = "";
				message = tetjfb.xxqobf(product, detail);
				return false;
			}
			if (!validator.neymtt())
			{
				string reason = "";
				message = tetjfb.xxqobf(product, reason);
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// The product name is the text before the first '.', so "abc.def" is checked as product
		/// "abc". A null or empty key returns false.
		/// </summary>
		internal static bool clftlf(string key)
		{
			string productName;
			tetiug product;
			if (!string.IsNullOrEmpty(key) && key != null)
			{
				productName = key.Split('.')[0];
				product = new tetjfg(productName);
				return clftle(key, product, out var message);
			}
			return false;
		}

		/// <summary>
		/// On success the result carries the data from ispdkh; on failure agvkjd holds clftle's
		/// message.
		/// </summary>
		internal static tetjfm clftlg(string key, tetiug product, out string message)
		{
			if (!clftle(key, product, out message))
			{
				return new tetjfm
				{
					agvkje = false,
					agvkjd = message
				};
			}
			return new tetjfm
			{
				agvkje = true,
				agvkjf = new tetjfh(key, product).ispdkh()
			};
		}

		internal static bool clftlh(string key, tetiug product, out string message)
		{
			tetjfh licenseData = new tetjfh(key, product);
			tetivn validator = new tetivn(licenseData);
			if (!validator.neymtm(product, out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		internal static bool clftli(string key, tetiug product, out string message)
		{
			tetjfh licenseData = new tetjfh(key, product);
			tetivn validator = new tetivn(licenseData);
			if (!validator.neymto(product, out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Passes product.wktuwk as the first argument to neymtq.
		/// </summary>
		internal static bool clftlj(string key, tetiug product)
		{
			tetjfh licenseData = new tetjfh(key, product);
			return new tetivn(licenseData).neymtq(product.wktuwk, product);
		}

		/// <summary>
		/// Passes product.wktuwk as the first argument to neymts.
		/// </summary>
		internal static bool clftlk(string key, tetiug product)
		{
			tetjfh licenseData = new tetjfh(key, product);
			return new tetivn(licenseData).neymts(product.wktuwk, product);
		}

		/// <summary>
		/// clftll and clftlm both forward unchanged to tetjem.fxfgaj.
		/// </summary>
		internal static void clftll(string key, tetiug product)
		{
			tetjem.fxfgaj(key, product);
		}

		internal static void clftlm(string key, tetiug product)
		{
			tetjem.fxfgaj(key, product);
		}

		/// <summary>
		/// Only null or empty counts as missing; a whitespace-only key goes on to the later checks.
		/// </summary>
		private static bool IsLicenseKeyMissing(string key, tetiug product, out string message)
		{
			if (string.IsNullOrEmpty(key))
			{
				message = tetjfb.xxqobe(product);
				return true;
			}
			message = null;
			return false;
		}

		private static bool IsLicenseExempt(tetiug product, out string message)
		{
			return !tetjen.tkposl(product, out message);
		}

		/// <summary>
		/// Reports rejection when tkposm returns true or throws LicensingException. An empty
		/// message is filled in, with the exception text wrapped in brackets.
		/// </summary>
		private static bool IsLicenseRejected(string key, tetiug product, out string message)
		{
			message = null;
			try
			{
				if (tetjen.tkposm(key, product, out message))
				{
					if (string.IsNullOrEmpty(message))
					{
						message = BuildLicenseMessage(product, "");
					}
					return true;
				}
			}
			catch (LicensingException ex)
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildLicenseMessage(product, ex.Message);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Refuses only when tetjfh.ispdke(key) and tetjfj.vduqrc() are both true. vduqrc is called
		/// whatever the key.
		/// </summary>
		private static bool IsDevelopmentUseRefused(string key, out string message)
		{
			bool flag = tetjfj.vduqrc();
			if (tetjfh.ispdke(key) && flag)
			{
				message = tetjfb.xxqobj(flag);
				return true;
			}
			message = null;
			return false;
		}

		private static bool IsLicenseAccepted(string key, tetiug product, out string message)
		{
			if (tetjeo.axldck(key, product, out message))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fails when either tetivo.edugbx or tetjdl.ftslvn returns false. Because of
		/// short-circuiting, ftslvn is only called once edugbx passes.
		/// </summary>
		private static bool IsLicenseInvalid(string key, tetiug product, out string message)
		{
			message = null;
			try
			{
				if (!tetivo.edugbx(key, product, out message) || !tetjdl.ftslvn(key, product))
				{
					if (string.IsNullOrEmpty(message))
					{
						message = BuildLicenseMessage(product, "");
					}
					return true;
				}
			}
			catch (LicensingException ex)
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildLicenseMessage(product, ex.Message);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only LicensingException is caught and reported; any other exception from ulcruq
		/// propagates to the caller.
		/// </summary>
		private static bool HasLicenseException(string key, tetiug product, out string message)
		{
			try
			{
				tetixh.ulcruq(key, product);
			}
			catch (LicensingException ex)
			{
				message = ex.Message;
				return true;
			}
			message = null;
			return false;
		}

		/// <summary>
		/// Wraps non-blank detail in brackets, so "abc" becomes "[abc]", while blank detail adds
		/// nothing.
		/// </summary>
		private static string BuildLicenseMessage(tetiug product, string detail = "")
		{
			string formattedDetail = (string.IsNullOrWhiteSpace(detail) ? "" : ("[" + detail + "]"));
			return tetjfb.xxqobf(product, formattedDetail);
		}
	}
}
