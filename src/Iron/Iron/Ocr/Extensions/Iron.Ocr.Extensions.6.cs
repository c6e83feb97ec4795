/*
 * Models a product identity, parses and checks license keys against it, and supplies folder,
 * string and AES helpers. ojvtqx takes a fixed copy of another ojvtgd but swaps in a fixed product
 * name, while ojvtqy is a settable ojvtgd whose time is read fresh on each access. ojvtqz cleans a
 * key, checks its prefix and segment count, then splits it into named segments and parses a date
 * from the last one. Its static helpers read single segments without building an instance, and
 * return false, 0 or null for empty or short keys. ojvtra maps a key, a message and a date range
 * to JSON. ojvtrb resolves a data folder with fallbacks and encrypts strings with a key held in a
 * static field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

#region Disambiguate

using Convert = System.Convert;
using Environment = System.Environment;
using Path = System.IO.Path;

#endregion

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Every value is read from the source once, at construction; vjtrwi is replaced by a fixed
	/// string and the source's own vjtrwi is kept in ihqixr.
	/// </summary>
	internal class ojvtqx: ojvtgd {
		private readonly Assembly assembly;
		private readonly DateTime dateTime;
		private readonly string productName;
		private readonly string originalProductName;
		private readonly string firstDetail;
		private readonly string secondDetail;
		private readonly string thirdDetail;
		private readonly string fourthDetail;
		public Assembly vjtrwg => assembly;
		public DateTime vjtrwh => dateTime;
		public string vjtrwi => productName;
		public string ihqixr => originalProductName;
		public string vjtrwj => firstDetail;
		public string vjtrwk => secondDetail;
		public string vjtrwl => thirdDetail;
		public string vjtrwm => fourthDetail;
		public ojvtqx(ojvtgd source) {
			assembly = source.vjtrwg;
			dateTime = source.vjtrwh;
			productName = ojvtzh.wdvcvz(45523);
			originalProductName = source.vjtrwi;
			firstDetail = source.vjtrwj;
			secondDetail = source.vjtrwk;
			thirdDetail = source.vjtrwl;
			fourthDetail = source.vjtrwm;
		}
	}
	/// <summary>
	/// Unlike ojvtqx, vjtrwh is not fixed: each read returns the current UTC time. The four details
	/// start from fixed strings and, like the name, can be reassigned.
	/// </summary>
	internal class ojvtqy: ojvtgd {
		private string productName;
		private string firstDetail = ojvtzh.wdvcvz(45535);
		private string secondDetail = ojvtzh.wdvcvz(45557);
		private string thirdDetail = ojvtzh.wdvcvz(45546);
		private string fourthDetail = ojvtzh.wdvcvz(48652);
		public Assembly vjtrwg => typeof(ojvtqy).Assembly;
		public DateTime vjtrwh => DateTime.UtcNow;
		public string vjtrwi { get => productName; set => productName = value; }
		public string vjtrwj { get => firstDetail; set => firstDetail = value; }
		public string vjtrwk { get => secondDetail; set => secondDetail = value; }
		public string vjtrwl { get => thirdDetail; set => thirdDetail = value; }
		public string vjtrwm { get => fourthDetail; set => fourthDetail = value; }
		public ojvtqy(string productName) {
			vjtrwi = productName;
		}
	}
	internal class ojvtqz {
        /// <summary>
        /// tailMarker is searched for anywhere in tailPartC, whereas the three public strings below
        /// are matched only at the start of tailPartB.
        /// </summary>
        private static readonly string tailMarker = ojvtzh.wdvcvz(48393);
        public static readonly string jfyvuu = ojvtzh.wdvcvz(48438);
        public static readonly string jfyvuv = ojvtzh.wdvcvz(48429);
        public static readonly string jfyvuw = ojvtzh.wdvcvz(48452);
        private readonly string licenseKey;
		private readonly ojvtgd product;
		private readonly string firstPart;
		private readonly string secondPart;
		private readonly string thirdPart;
		private readonly string middlePart;
		private readonly string tailPartA;
		private readonly string tailPartB;
		private readonly string tailPartC;
		private readonly string tailPartD;
		private readonly DateTime keyDate;
		public string ntkaqh => licenseKey;
		public ojvtgd ntkaqi => product;
		public string ntkaqj => firstPart;
		public string ntkaqk => secondPart;
		public string ntkaql => thirdPart;
		public string ntkaqm => middlePart;
		public string ntkaqn => tailPartA;
		public string ntkaqo => tailPartB;
		public string ntkaqp => tailPartC;
		public string ntkaqq => tailPartD;
		public DateTime ntkaqr => keyDate;
		/// <summary>
		/// Each of these three flags tests one prefix of tailPartB, and nothing here stops more
		/// than one of them from being true.
		/// </summary>
		public bool ntkaqs => ntkaqo.StartsWith(jfyvuw, (StringComparison)ojvtzi.wdvcwd(6));
		public bool ntkaqt => ntkaqo.StartsWith(jfyvuu, (StringComparison)ojvtzi.wdvcwd(6));
		public bool ntkaqu => ntkaqo.StartsWith(jfyvuv, (StringComparison)ojvtzi.wdvcwd(6));
		public bool ntkaqv => ntkaqp.hjwpya(tailMarker, (StringComparison)ojvtzi.wdvcwd(6));
		/// <summary>
		/// ParseNumber returns -1 when its pattern does not match, so -1 here means the ntkaqt
		/// prefix was present but no number was found; 0 means the prefix was absent.
		/// </summary>
		public int ntkaqw { get { if (ntkaqt) { return ParseNumber(ntkaqp); } else { return 0; } } }
		/// <summary>
		/// Because == binds tighter than ||, this reads as ntkaqs or ntkaqt or not ntkaqv.
		/// </summary>
		public bool ntkaqx => ntkaqs || ntkaqt || ntkaqv == false;
		public bool ntkaqy => ntkaqs || ntkaqt || ntkaqv == false;
		/// <summary>
		/// By the same precedence this reads as ntkaqv or ntkaqs or not ntkaqt.
		/// </summary>
		public bool ntkaqz => ntkaqv || ntkaqs || ntkaqt == false;
		public ojvtqz(string licenseKey, ojvtgd product) {
			// A null or empty key is logged and rejected before any parsing, so an instance always
			// holds a key.
			if (licenseKey == null || licenseKey == "") {
				string message = ojvtzh.wdvcvz(48695);
				Logger.Log(message, (ConsoleColor)ojvtzi.wdvcwd(8));
				throw new LicensingException(message);
			}
			// ValidateKey throws on a prefix mismatch or too few segments, so the fixed indexes
			// below rely on that minimum count.
			string normalized = ValidateKey(licenseKey, product);
			string[] parts = normalized.Split((char)ojvtzi.wdvcwd(19));
			// The raw key is stored as given, while all segments come from the cleaned form.
			this.licenseKey = licenseKey;
			this.product = product;
			firstPart = parts[0];
			secondPart = parts[1];
			thirdPart = parts[ojvtzi.wdvcwd(4)];
			// The segments between the leading and trailing ones are joined, and the whole string
			// is then reversed character by character, so middlePart is held backwards.
			middlePart = new string(string.Join(ojvtzh.wdvcvz(48705), parts.Skip(ojvtzi.wdvcwd(6)).Take(parts.Length - ojvtzi.wdvcwd(15))).Reverse().ToArray());
			// Tail segments are indexed from the end, so a key may carry any number of middle
			// segments; tailPartD is always the last one.
			tailPartA = parts[parts.Length - ojvtzi.wdvcwd(7)];
			tailPartB = parts[parts.Length - ojvtzi.wdvcwd(6)];
			tailPartC = parts[parts.Length - ojvtzi.wdvcwd(4)];
			tailPartD = parts[parts.Length - 1];
			// If the last segment is not a valid date, ParseDate throws and construction fails.
			keyDate = ParseDate(ntkaqq);
		}
		/// <summary>
		/// Non-throwing factory: any exception from the constructor is logged with its message, and
		/// null is returned, so callers must check for null.
		/// </summary>
		public static ojvtqz bulrki(string licenseKey, ojvtgd product) {
			try {
				return new ojvtqz(licenseKey, product);
			} catch (Exception ex) {
				Logger.Log(ojvtzh.wdvcvz(48707) + ex.Message + ojvtzh.wdvcvz(48824), (ConsoleColor)ojvtzi.wdvcwd(8));
			}
			return null;
		}
		/// <summary>
		/// Same test as ntkaqt without building an instance. No prefix check is made, and null,
		/// empty or short keys give false.
		/// </summary>
		public static bool bulrkj(string licenseKey) {
			if (licenseKey == null || licenseKey == "") {
				return false;
			}
			licenseKey = CleanKey(licenseKey);
			string[] parts = licenseKey.Split((char)ojvtzi.wdvcwd(19));
			if (parts.Length < ojvtzi.wdvcwd(68)) {
				return false;
			}
			string part = parts[parts.Length - ojvtzi.wdvcwd(6)];
			return part.StartsWith(jfyvuu, (StringComparison)ojvtzi.wdvcwd(6));
		}
		/// <summary>
		/// Static form of ntkaqv, with the same segment-count guard as bulrkj.
		/// </summary>
		public static bool bulrkk(string licenseKey) {
			if (licenseKey == null || licenseKey == "") {
				return false;
			}
			licenseKey = CleanKey(licenseKey);
			string[] parts = licenseKey.Split((char)ojvtzi.wdvcwd(19));
			if (parts.Length < ojvtzi.wdvcwd(68)) {
				return false;
			}
			string part = parts[parts.Length - ojvtzi.wdvcwd(4)];
			return part.hjwpya(tailMarker, (StringComparison)ojvtzi.wdvcwd(6));
		}
		/// <summary>
		/// Unlike ntkaqw, this does not require the ntkaqt prefix. It returns 0 for empty or short
		/// keys and -1 when the segment holds no number.
		/// </summary>
		public static int bulrkl(string licenseKey) {
			if (licenseKey == null || licenseKey == "") {
				return 0;
			}
			licenseKey = CleanKey(licenseKey);
			string[] parts = licenseKey.Split((char)ojvtzi.wdvcwd(19));
			if (parts.Length < ojvtzi.wdvcwd(68)) {
				return 0;
			}
			string part = parts[parts.Length - ojvtzi.wdvcwd(4)];
			return ParseNumber(part);
		}
		/// <summary>
		/// Empty or short keys give null, but a last segment that fails to parse makes ParseDate
		/// throw, and the exception is not caught here.
		/// </summary>
		public static DateTime? bulrkm(string licenseKey) {
			if (licenseKey == null || licenseKey == "") {
				return null;
			}
			licenseKey = CleanKey(licenseKey);
			string[] parts = licenseKey.Split((char)ojvtzi.wdvcwd(19));
			if (parts.Length < ojvtzi.wdvcwd(68)) {
				return null;
			}
			string part = parts[parts.Length - 1];
			return ParseDate(part);
		}
		private static int ParseNumber(string text) {
			string pattern = ojvtzh.wdvcvz(48808);
			// Only capture group 1 is parsed, with the invariant culture; a value too large for
			// int makes int.Parse throw.
			Match match = Regex.Match(text, pattern, (RegexOptions)ojvtzi.wdvcwd(27));
			if (!match.Success) {
				return -1;
			}
			return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
		}
		private string ValidateKey(string licenseKey, ojvtgd product) {
			string originalKey = licenseKey;
			licenseKey = CleanKey(licenseKey);
			// With no product, the expected prefix comes from the key's own first segment.
			// Otherwise it is the product name, uppercased and trimmed, with every occurrence of
			// one substring replaced.
			string prefix = product == null ? licenseKey.Split((char)ojvtzi.wdvcwd(19)).First().ToUpperInvariant().Trim() : product.vjtrwi.ToUpperInvariant().Trim().Replace(ojvtzh.wdvcvz(48841), ojvtzh.wdvcvz(48864));
			// The key passes if it starts with the product prefix or with a second fixed string.
			if (!licenseKey.StartsWith(prefix, (StringComparison)ojvtzi.wdvcwd(6)) && !licenseKey.StartsWith(ojvtzh.wdvcvz(48866), (StringComparison)ojvtzi.wdvcwd(6))) {
				string message = ojvtzh.wdvcvz(48876);
				Logger.Log(message, (ConsoleColor)ojvtzi.wdvcwd(8));
				throw new LicensingException(message);
			}
			if (licenseKey.Split((char)ojvtzi.wdvcwd(19)).Count() < ojvtzi.wdvcwd(68)) {
				Logger.Log(ojvtzh.wdvcvz(48937), (ConsoleColor)ojvtzi.wdvcwd(8));
				// The thrown message includes the raw key and the product name; the logged line
				// does not.
				throw new LicensingException(ojvtzh.wdvcvz(49009) + (product == null ? null : product.vjtrwi) + ojvtzh.wdvcvz(49004) + originalKey + ojvtzh.wdvcvz(49077));
			}
			return licenseKey;
		}
		private static string CleanKey(string licenseKey) {
			// Every match of the pattern is removed, then only the first occurrence of one string
			// is replaced, through hjwpxx.
			string cleaned = Regex.Replace(licenseKey, ojvtzh.wdvcvz(48232), "");
			cleaned = ojvtrb.hjwpxx(cleaned, ojvtzh.wdvcvz(48287), ojvtzh.wdvcvz(48257));
			return cleaned;
		}
		private static string JoinDateParts(string text) {
			// Splits on a separator, keeps only the last few pieces in their original order
			// (reverse, take, reverse back), and joins them. Any leading text in the segment is
			// ignored.
			return string.Join(ojvtzh.wdvcvz(48261), text.Split((char)ojvtzi.wdvcwd(13)).Reverse().Take(ojvtzi.wdvcwd(6)).Reverse().ToArray());
		}
		private static DateTime ParseDate(string text) {
			try {
				string dateText = JoinDateParts(text);
				// Any failure, whether from splitting or from ParseExact, becomes a
				// LicensingException that carries the original segment text.
				DateTime date = DateTime.ParseExact(dateText, ojvtzh.wdvcvz(48316), CultureInfo.InvariantCulture);
				return date;
			} catch (Exception ex) {
				string message = ojvtzh.wdvcvz(48349) + ex.Message + ojvtzh.wdvcvz(48331) + text + ojvtzh.wdvcvz(48390);
				Logger.Log(message, (ConsoleColor)ojvtzi.wdvcwd(8));
				throw new LicensingException(message);
			}
		}
	}
	/// <summary>
	/// The JSON names come from the attributes rather than the member names. The dates are
	/// nullable, so absent values stay null, and InternalBlockList starts false.
	/// </summary>
	internal class ojvtra: ojvtqv {
		private string licenseKey;
		private string message;
		private DateTime? dateFrom;
		private DateTime? dateTo;
		private bool internalBlockList;

		[JsonProperty("LicenseKey")]
		public string usqhcf { get => licenseKey; set => licenseKey = value; }
		[JsonProperty("Message")]
		public string iheqmt { get => message; set => message = value; }
		[JsonProperty("DateFrom")]
		public DateTime? iheqmu { get => dateFrom; set => dateFrom = value; }
		[JsonProperty("DateTo")]
		public DateTime? iheqmv { get => dateTo; set => dateTo = value; }
		[JsonProperty("InternalBlockList")]
		public bool iheqmw { get => internalBlockList; set => internalBlockList = value; }
		public ojvtra() {
			internalBlockList = false;
		}
	}
	internal static class ojvtrb {
		private static readonly string encryptionKey = ojvtzh.wdvcvz(47978);
		private static readonly string folderName = ojvtzh.wdvcvz(48055);
		public static string hjwpxt(List<string> subFolders) {
			// If the special folder exists but is read-only, the temp path is used as the base
			// instead.
			string basePath = Environment.GetFolderPath((Environment.SpecialFolder)ojvtzi.wdvcwd(129));
			if (Directory.Exists(basePath)) {
				bool readOnly = (File.GetAttributes(basePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
				if (readOnly) {
					Logger.Log(ojvtzh.wdvcvz(48507) + basePath + ojvtzh.wdvcvz(48538), (ConsoleColor)ojvtzi.wdvcwd(8));
					basePath = Path.GetTempPath();
					Logger.Log(ojvtzh.wdvcvz(48521) + basePath + ojvtzh.wdvcvz(48563), (ConsoleColor)ojvtzi.wdvcwd(8));
				}
			}
			// Subfolders are nested in list order under the fixed folder name.
			string folder = Path.Combine(basePath, folderName);
			foreach (string subFolder in subFolders) {
				folder = Path.Combine(folder, subFolder);
			}
			if (Directory.Exists(folder)) {
				return folder;
			}
			try {
				Directory.CreateDirectory(folder);
				Logger.Log(ojvtzh.wdvcvz(48554) + folder + ojvtzh.wdvcvz(48563), (ConsoleColor)ojvtzi.wdvcwd(8));
				return folder;
			} catch (Exception ex) {
				Logger.Log(ojvtzh.wdvcvz(48627) + folder + ojvtzh.wdvcvz(47621) + ex.Message + ojvtzh.wdvcvz(48563), (ConsoleColor)ojvtzi.wdvcwd(8));
				// When creation fails, the bare temp path is returned without the requested
				// subfolders, so the result can differ from the folder asked for.
				return Path.GetTempPath();
			}
		}
		public static string hjwpxu(string subFolder) => hjwpxt(new List<string> { subFolder });
		/// <summary>
		/// True when either fixed string appears anywhere in text, using the comparison passed to
		/// hjwpya.
		/// </summary>
		public static bool hjwpxw(string text) => text.hjwpya(ojvtzh.wdvcvz(47837), (StringComparison)ojvtzi.wdvcwd(4)) || text.hjwpya(ojvtzh.wdvcvz(47869), (StringComparison)ojvtzi.wdvcwd(4));
		public static string hjwpxx(string text, string oldValue, string newValue) {
			// Only the first occurrence is replaced. For example, ("a-b-c", "-", "+") gives
			// "a+b-c", and text without oldValue is returned unchanged.
			int index = text.IndexOf(oldValue, (StringComparison)ojvtzi.wdvcwd(4));
			if (index >= 0) {
				return text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
			}
			return text;
		}
		public static string hjwpxy(this string text) => text.ToUpperInvariant().Trim().Replace(ojvtzh.wdvcvz(47854), ojvtzh.wdvcvz(47890));
		/// <summary>
		/// Passes the double's raw bytes, in machine byte order, to ojvtqs.xgbbqn with false.
		/// </summary>
		public static string hjwpxz(double value) => ojvtqs.xgbbqn(BitConverter.GetBytes(value), false);
		public static bool hjwpya(this string text, string value, StringComparison comparison) {
			// A null value throws ArgumentNullException. An empty value is always found, since
			// IndexOf returns 0 for it.
			return value == null ? throw new ArgumentNullException(ojvtzh.wdvcvz(47892)) : text.IndexOf(value, comparison) != -1;
		}
		public static byte[] hjwpyb(string plainText) {
			using (Aes aes = Aes.Create()) {
				aes.Key = Convert.FromBase64String(encryptionKey);
				// A new random IV on each call makes equal plaintexts encrypt differently. The IV
				// is put in front of the output so hjwpyd can read it back.
				aes.GenerateIV();
				byte[] iv = aes.IV;
				using (MemoryStream output = new MemoryStream()) {
					using (CryptoStream cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
						byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
						cryptoStream.Write(plainBytes, 0, plainBytes.Length);
						// The final padded block is flushed before the output is read, so the
						// copied ciphertext is complete.
						cryptoStream.FlushFinalBlock();
						byte[] result = new byte[iv.Length + output.ToArray().Length];
						Array.Copy(iv, result, iv.Length);
						Array.Copy(output.ToArray(), 0, result, iv.Length, output.ToArray().Length);
						return result;
					}
				}
			}
		}
		public static string hjwpyc(string plainText) => Convert.ToBase64String(hjwpyb(plainText));
		public static string hjwpyd(byte[] data) {
			using (Aes aes = Aes.Create()) {
				aes.Key = Convert.FromBase64String(encryptionKey);
				// The IV length comes from the block size, 16 bytes for AES. Data shorter than
				// that makes the cipher length negative, and the array allocation throws.
				byte[] iv = new byte[aes.BlockSize / 8];
				byte[] cipher = new byte[data.Length - iv.Length];
				Array.Copy(data, iv, iv.Length);
				Array.Copy(data, iv.Length, cipher, 0, cipher.Length);
				aes.IV = iv;
				using (MemoryStream input = new MemoryStream(cipher)) {
					using (CryptoStream cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read)) {
						using (StreamReader reader = new StreamReader(cryptoStream)) {
							// StreamReader decodes as UTF-8 by default, which matches the encoding
							// used in hjwpyb.
							return reader.ReadToEnd();
						}
					}
				}
			}
		}
		public static string hjwpye(string cipherText) => hjwpyd(Convert.FromBase64String(cipherText));
		public static string hjwpyf(this string text, Dictionary<string, string> replacements) {
			// Replacements run in dictionary enumeration order, each on the previous result, so
			// one replacement's output can be changed by a later one.
			foreach (var pair in replacements) {
				text = text.Replace(pair.Key, pair.Value);
			}
			return text;
		}
		/// <summary>
		/// Returns the fixed string when text lacks it, a second string when text contains it but
		/// does not end with it, and an empty string when text ends with it.
		/// </summary>
		public static string hjwpyg(string text) {
			if (!text.Contains(ojvtzh.wdvcvz(47935))) {
				return ojvtzh.wdvcvz(47935);
			} else {
				if (!text.EndsWith(ojvtzh.wdvcvz(47935))) {
					return ojvtzh.wdvcvz(47912);
				}
				return string.Empty;
			}
		}
	}
}
