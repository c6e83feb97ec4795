using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using System.Globalization;
using EvtaLiaware;
using System.Security.Cryptography;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtta
    {
        private const int WarningColorKey = 12;
        private static readonly string EncryptionKey = vjruao.xybvff(49493);
        private static readonly string AppFolderName = vjruao.xybvff(49510);
        /// <summary>
        /// Returns the app folder under a base folder, with the subfolders nested in list order. An
        /// empty list gives the app folder itself, and a null list throws in the loop. If creating
        /// the folder fails, the bare temp path is returned without any subfolders, so callers may
        /// get a folder shared with other programs.
        /// </summary>
        public static string dwfjud(List<string> subFolders)
        {
            string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)vjruap.xybvfi(51));
            // When the base folder exists but has the checked attribute bit set, the temp path is
            // used as the base instead. Both choices are logged.
            if (Directory.Exists(baseFolder) && ((int)File.GetAttributes(baseFolder) & vjruap.xybvfi(1)) == vjruap.xybvfi(1))
            {
                Logger.Log(vjruao.xybvff(50123) + baseFolder + vjruao.xybvff(50119), (ConsoleColor)vjruap.xybvfi(12));
                baseFolder = Path.GetTempPath();
                Logger.Log(vjruao.xybvff(50166) + baseFolder + vjruao.xybvff(50158), (ConsoleColor)vjruap.xybvfi(12));
            }
            string folder = Path.Combine(baseFolder, AppFolderName);
            foreach (string subFolder in subFolders)
            {
                folder = Path.Combine(folder, subFolder);
            }
            // A folder that already exists is returned without logging. Only a new folder or a
            // failure is reported.
            if (Directory.Exists(folder))
            {
                return folder;
            }
            try
            {
                Directory.CreateDirectory(folder);
                Logger.Log(vjruao.xybvff(50156) + folder + vjruao.xybvff(50158), (ConsoleColor)vjruap.xybvfi(12));
                return folder;
            }
            catch (Exception ex)
            {
                Logger.Log(vjruao.xybvff(49168) + folder + vjruao.xybvff(49213) + ex.Message + vjruao.xybvff(50158), (ConsoleColor)vjruap.xybvfi(12));
                return Path.GetTempPath();
            }
        }

        public static string dwfjue(string subFolder)
        {
            return dwfjud(new List<string> { subFolder });
        }

        /// <summary>
        /// Returns true whenever a debugger is attached. Otherwise it checks the name of the app
        /// domain, and an error there counts as false.
        /// </summary>
        public static bool dwfjuf()
        {
            if (Debugger.IsAttached)
            {
                Logger.Log(vjruao.xybvff(49242), (ConsoleColor)vjruap.xybvfi(12));
                return true;
            }
            try
            {
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(vjruao.xybvff(49231), StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                Logger.Log(vjruao.xybvff(49274), (ConsoleColor)vjruap.xybvfi(12));
                return false;
            }
        }

        /// <summary>
        /// Runs several checks in turn, and the first one that matches returns true. Errors from
        /// reading the domain name or the command line are ignored, so the environment variable and
        /// file checks still run.
        /// </summary>
        public static bool dwfjug()
        {
            if (Debugger.IsAttached)
            {
                return true;
            }
            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(vjruao.xybvff(49311), StringComparison.OrdinalIgnoreCase) || dwfjul(AppDomain.CurrentDomain.FriendlyName, vjruao.xybvff(49290), StringComparison.OrdinalIgnoreCase) || dwfjul(Environment.CommandLine, vjruao.xybvff(49290), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch
            {
            }
            string environmentVariable = Environment.GetEnvironmentVariable(vjruao.xybvff(49283));
            string environmentVariable2 = Environment.GetEnvironmentVariable(vjruao.xybvff(49322));
            // string.Equals accepts null, so missing variables simply fail the check. The check
            // below compares with == and is therefore case-sensitive, unlike this one.
            if (string.Equals(environmentVariable, vjruao.xybvff(49369), StringComparison.OrdinalIgnoreCase) || string.Equals(environmentVariable2, vjruao.xybvff(49369), StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (Environment.GetEnvironmentVariable(vjruao.xybvff(49360)) == vjruao.xybvff(49404) || File.Exists(vjruao.xybvff(49393)))
            {
                return true;
            }
            return false;
        }

        public static bool dwfjuh(string value)
        {
            if (!dwfjul(value, vjruao.xybvff(49389), StringComparison.OrdinalIgnoreCase))
            {
                return dwfjul(value, vjruao.xybvff(49439), StringComparison.OrdinalIgnoreCase);
            }
            return true;
        }

        /// <summary>
        /// Replaces only the first match and leaves any later matches as they are. If nothing
        /// matches, the source is returned unchanged.
        /// </summary>
        public static string dwfjui(string source, string oldValue, string newValue)
        {
            int index = source.IndexOf(oldValue, (StringComparison)vjruap.xybvfi(4));
            if (index >= 0)
            {
                return source.Substring(0, index) + newValue + source.Substring(index + oldValue.Length);
            }
            return source;
        }

        public static string dwfjuj(this string value)
        {
            return value.ToUpperInvariant().Trim().Replace(vjruao.xybvff(49420), vjruao.xybvff(49410));
        }

        public static string dwfjuk(double value)
        {
            return vjrtsp.dqmqbn(BitConverter.GetBytes(value), false);
        }

        /// <summary>
        /// Only a null search value is checked here. A null source throws NullReferenceException
        /// from IndexOf.
        /// </summary>
        public static bool dwfjul(this string source, string value, StringComparison comparison)
        {
            if (value == null)
            {
                throw new ArgumentNullException(vjruao.xybvff(49408));
            }
            return source.IndexOf(value, comparison) != -1;
        }

        /// <summary>
        /// Each call makes a new random IV and puts it in front of the ciphertext, so the same text
        /// encrypts differently each time. dwfjuo reads the IV back from the front, so this layout
        /// must stay in step with it.
        /// </summary>
        public static byte[] dwfjum(string plainText)
        {
            using Aes aes = Aes.Create();
            aes.Key = Convert.FromBase64String(EncryptionKey);
            aes.GenerateIV();
            byte[] iv = aes.IV;
            using MemoryStream memoryStream = new MemoryStream();
            using CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), (CryptoStreamMode)vjruap.xybvfi(1));
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            cryptoStream.Write(bytes, vjruap.xybvfi(0), bytes.Length);
            // The final block must be flushed before the stream is read, or the padded last block
            // is missing from the output.
            cryptoStream.FlushFinalBlock();
            // ToArray returns a new copy on every call, so the buffer is copied three times here.
            // The lengths still agree because nothing is written after the flush.
            byte[] result = new byte[iv.Length + memoryStream.ToArray().Length];
            Array.Copy(iv, result, iv.Length);
            Array.Copy(memoryStream.ToArray(), vjruap.xybvfi(0), result, iv.Length, memoryStream.ToArray().Length);
            return result;
        }

        public static string dwfjun(string plainText)
        {
            return Convert.ToBase64String(dwfjum(plainText));
        }

        public static string dwfjuo(byte[] data)
        {
            using Aes aes = Aes.Create();
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // The IV length comes from the algorithm's block size. It has to equal the IV length
            // that dwfjum writes in front, or the split below cuts the data in the wrong place.
            byte[] iv = new byte[aes.BlockSize / vjruap.xybvfi(13)];
            // Input shorter than the IV gives a negative array size and throws before any
            // decryption. A wrong key or damaged data fails later, while the stream is being read.
            byte[] cipherBytes = new byte[data.Length - iv.Length];
            Array.Copy(data, iv, iv.Length);
            Array.Copy(data, iv.Length, cipherBytes, vjruap.xybvfi(0), cipherBytes.Length);
            aes.IV = iv;
            using MemoryStream memoryStream = new MemoryStream(cipherBytes);
            using CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), (CryptoStreamMode)vjruap.xybvfi(0));
            using StreamReader streamReader = new StreamReader(cryptoStream);
            // The plaintext is read back as UTF-8 text by default, which matches the encoding used
            // in dwfjum.
            return streamReader.ReadToEnd();
        }

        public static string dwfjup(string cipherText)
        {
            return dwfjuo(Convert.FromBase64String(cipherText));
        }

        /// <summary>
        /// Replacements run in the dictionary's enumeration order. A later pair can act on text
        /// that an earlier pair put in, so the result depends on that order.
        /// </summary>
        public static string dwfjuq(this string text, Dictionary<string, string> replacements)
        {
            foreach (KeyValuePair<string, string> replacement in replacements)
            {
                text = text.Replace(replacement.Key, replacement.Value);
            }
            return text;
        }

        /// <summary>
        /// Returns the text to append so the value ends with the marker. It returns the empty
        /// string when the value already ends with it, and a different string when the marker
        /// appears only earlier in the value.
        /// </summary>
        public static string dwfjur(string value)
        {
            if (!value.Contains(vjruao.xybvff(49466)))
            {
                return vjruao.xybvff(49466);
            }
            if (!value.EndsWith(vjruao.xybvff(49466)))
            {
                return vjruao.xybvff(49464);
            }
            return "";
        }

        /// <summary>
        /// Describes a value by its length and a prefix of its SHA-256 hash in hex, so the text
        /// itself is not in the output. Null gets a fixed reply and is never hashed.
        /// </summary>
        public static string dwfjus(string value)
        {
            if (value == null)
            {
                return vjruao.xybvff(49470);
            }
            using SHA256 sha = SHA256.Create();
            byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(value));
            StringBuilder stringBuilder = new StringBuilder(vjruap.xybvfi(36));
            for (int i = vjruap.xybvfi(0); i < vjruap.xybvfi(12); i++)
            {
                stringBuilder.Append(hash[i].ToString(vjruao.xybvff(49449), CultureInfo.InvariantCulture));
            }
            return string.Format(vjruao.xybvff(49452), value.Length, stringBuilder);
        }

        /// <summary>
        /// A value that vjrtsy.bpyrjw accepts is returned as it converts it. Otherwise a value with
        /// too few parts is returned as is. A longer one is cut down to its first part, one part
        /// near the end and its last part, with each part trimmed and stripped.
        /// </summary>
        public static string dwfjut(string value)
        {
            string result;
            if (vjrtsy.bpyrjw(value, out result))
            {
                return result;
            }
            string[] parts = value.Split(new char[1] { (char)vjruap.xybvfi(23) });
            if (parts.Length < vjruap.xybvfi(8))
            {
                return value;
            }
            string[] kept = new string[]
            {
                parts[0].Trim().Replace(vjruao.xybvff(49491), "")
                    .Replace(vjruao.xybvff(49489), ""),
                parts[parts.Length - vjruap.xybvfi(4)].Trim().Replace(vjruao.xybvff(49491), "")
                    .Replace(vjruao.xybvff(49489), ""),
                parts[parts.Length - 1].Trim().Replace(vjruao.xybvff(49491), "")
                    .Replace(vjruao.xybvff(49489), "")
            };
            return string.Join(vjruao.xybvff(49495), kept);
        }
    }
    /// <summary>
    /// Reply model in which every field may be missing. SendData is nullable so that an absent
    /// field differs from zero.
    /// </summary>
    internal class vjrttb
    {
        private int? sendData;
        private string message;
        private string location;
        [JsonProperty("SendData")]
        public int? cswudy
        {
            get
            {
                return this.sendData;
            }
            set
            {
                this.sendData = value;
            }
        }

        [JsonProperty("Message")]
        public string cswudz
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        [JsonProperty("Location")]
        public string cswuea
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

    }

    internal class vjrttc
    {
        private string ip;
        private string continentCode;
        private string countryCodeIso3;
        private string countryName;
        private string regionCode;
        private string region;
        private string city;
        private string postal;
        private string timezone;
        [JsonProperty(PropertyName = "ip")]
        public string hfoswu
        {
            get
            {
                return this.ip;
            }
            set
            {
                this.ip = value;
            }
        }

        [JsonProperty(PropertyName = "continent_code")]
        public string hfoswv
        {
            get
            {
                return this.continentCode;
            }
            set
            {
                this.continentCode = value;
            }
        }

        [JsonProperty(PropertyName = "country_code_iso3")]
        public string hfosww
        {
            get
            {
                return this.countryCodeIso3;
            }
            set
            {
                this.countryCodeIso3 = value;
            }
        }

        [JsonProperty(PropertyName = "country_name")]
        public string hfoswx
        {
            get
            {
                return this.countryName;
            }
            set
            {
                this.countryName = value;
            }
        }

        [JsonProperty(PropertyName = "region_code")]
        public string hfoswy
        {
            get
            {
                return this.regionCode;
            }
            set
            {
                this.regionCode = value;
            }
        }

        [JsonProperty(PropertyName = "region")]
        public string hfoswz
        {
            get
            {
                return this.region;
            }
            set
            {
                this.region = value;
            }
        }

        [JsonProperty(PropertyName = "city")]
        public string hfosxa
        {
            get
            {
                return this.city;
            }
            set
            {
                this.city = value;
            }
        }

        [JsonProperty(PropertyName = "postal")]
        public string hfosxb
        {
            get
            {
                return this.postal;
            }
            set
            {
                this.postal = value;
            }
        }

        [JsonProperty(PropertyName = "timezone")]
        public string hfosxc
        {
            get
            {
                return this.timezone;
            }
            set
            {
                this.timezone = value;
            }
        }

        /// <summary>
        /// Any parse error gives null, so callers cannot tell bad JSON from an empty reply.
        /// </summary>
        public static vjrttc xfuujr(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<vjrttc>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static List<vjrttc> xfuujs(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<vjrttc>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override string ToString()
        {
            // Null fields become empty text between the separators, so this never throws on a
            // partly filled reply.
            return hfoswv + vjruao.xybvff(49555) + hfoswx + vjruao.xybvff(49555) + hfoswz + vjruao.xybvff(49555) + hfosxa;
        }
    }
    /// <summary>
    /// Licence check reply. The nullable flags keep "not sent" apart from false, and audkgx reports
    /// only the flags that are present.
    /// </summary>
    internal class vjrttd
    {
        private bool? subscriptionIsActive;
        private string message;
        private string errorCode;
        private bool? keyIsValid;
        private vjrttx keyData;
        private bool keyIsBlocked;
        private bool keyIsOverused;
        private vjrtty keyOveruseData;
        [JsonProperty("SubStatus")]
        public bool? fbrkwn => this.fbrkwo;
        [JsonProperty("SubscriptionIsActive")]
        public bool? fbrkwo
        {
            get
            {
                return this.subscriptionIsActive;
            }
            set
            {
                this.subscriptionIsActive = value;
            }
        }

        [JsonProperty("Message")]
        public string fbrkwp
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        [JsonProperty("ErrorCode")]
        public string fbrkwq
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }

        [JsonProperty("KeyIsValid")]
        public bool? fbrkwr
        {
            get
            {
                return this.keyIsValid;
            }
            set
            {
                this.keyIsValid = value;
            }
        }

        [JsonProperty("KeyData")]
        public vjrttx fbrkws
        {
            get
            {
                return this.keyData;
            }
            set
            {
                this.keyData = value;
            }
        }

        [JsonProperty("KeyIsBlocked")]
        public bool fbrkwt
        {
            get
            {
                return this.keyIsBlocked;
            }
            set
            {
                this.keyIsBlocked = value;
            }
        }

        [JsonProperty("KeyIsOverused")]
        public bool fbrkwu
        {
            get
            {
                return this.keyIsOverused;
            }
            set
            {
                this.keyIsOverused = value;
            }
        }

        [JsonProperty("KeyOveruseData")]
        public vjrtty fbrkwv
        {
            get
            {
                return this.keyOveruseData;
            }
            set
            {
                this.keyOveruseData = value;
            }
        }

        /// <summary>
        /// Only JSON errors are caught and logged. Other exceptions, such as from null input, reach
        /// the caller.
        /// </summary>
        public static vjrttd audkgw(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<vjrttd>(json);
            }
            catch (JsonException ex)
            {
                Logger.Log(vjruao.xybvff(49558) + ex.Message + vjruao.xybvff(49602), (ConsoleColor)vjruap.xybvfi(12));
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, (Formatting)vjruap.xybvfi(1));
        }

        /// <summary>
        /// When neither flag is present, the builder stays empty and the whole reply is returned as
        /// JSON so that something is always shown.
        /// </summary>
        public string audkgx()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (fbrkwr.HasValue)
            {
                stringBuilder.Append(fbrkwr.Value ? vjruao.xybvff(49655) : vjruao.xybvff(49600));
                if (fbrkwr.Value)
                {
                    AppendKeyStatus(stringBuilder);
                    AppendKeyDetails(stringBuilder);
                }
            }
            if (fbrkwo.HasValue)
            {
                // The server message is added only when the subscription is reported inactive.
                stringBuilder.AppendLine(vjruao.xybvff(49636) + (fbrkwo.Value ? "" : vjruao.xybvff(65033)) + vjruao.xybvff(65036));
                if (!fbrkwo.Value)
                {
                    AppendServerMessage(stringBuilder);
                }
            }
            if (stringBuilder.Length <= vjruap.xybvfi(0))
            {
                return ToString();
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Without key data, only the blocked state is reported. The server message follows only
        /// for a blocked key.
        /// </summary>
        private void AppendKeyStatus(StringBuilder builder)
        {
            if (fbrkws != null)
            {
                builder.Append(vjruao.xybvff(65028) + (fbrkws.jjehtx ? vjruao.xybvff(65066) : vjruao.xybvff(65084)) + vjruao.xybvff(65064) + (fbrkws.jjehtx ? vjruao.xybvff(65056) : ((fbrkwt ? vjruao.xybvff(65114) : vjruao.xybvff(65056)))));
                builder.Append((fbrkwt ? vjruao.xybvff(65088) : vjruao.xybvff(65117)));
            }
            else
            {
                StringBuilder stringBuilder = builder;
                string value = (fbrkwt ? vjruao.xybvff(65181) : vjruao.xybvff(65141));
                stringBuilder.Append(value);
            }
            if (fbrkwt)
            {
                AppendServerMessage(builder);
            }
        }

        private void AppendKeyDetails(StringBuilder builder, bool detailed = false)
        {
            builder.AppendLine();
            builder.AppendLine(vjruao.xybvff(65208));
            // When there is no key data, AppendLine gets null and writes just a line break under
            // the heading.
            builder.AppendLine(fbrkws?.yslxwe(detailed));
        }

        private void AppendServerMessage(StringBuilder builder)
        {
            builder.AppendLine();
            builder.AppendLine(vjruao.xybvff(65207));
            builder.AppendLine(vjruao.xybvff(65245) + fbrkwp + vjruao.xybvff(65245));
        }
    }
    internal class vjrtte
    {
        private bool ok;
        private List<vjrttf> files;
        private string error;
        [JsonProperty("ok")]
        public bool fyvbul
        {
            get
            {
                return this.ok;
            }
            set
            {
                this.ok = value;
            }
        }

        [JsonProperty("files")]
        public List<vjrttf> fyvbum
        {
            get
            {
                return this.files;
            }
            set
            {
                this.files = value;
            }
        }

        [JsonProperty("error")]
        public string fyvbun
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }

        /// <summary>
        /// Any parse error gives null, like the other reply models.
        /// </summary>
        public static vjrtte pdutoe(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<vjrtte>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
    internal class vjrttf
    {
        private string id;
        private string title;
        [JsonProperty("id")]
        public string rxlkhn
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        [JsonProperty("title")]
        public string rxlkho
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

    }
    internal class vjrttg
    {
        private bool ok;
        private string fileId;
        private string uploadUrl;
        private string error;
        [JsonProperty("ok")]
        public bool rncwiw
        {
            get
            {
                return this.ok;
            }
            set
            {
                this.ok = value;
            }
        }

        [JsonProperty("file_id")]
        public string rncwix
        {
            get
            {
                return this.fileId;
            }
            set
            {
                this.fileId = value;
            }
        }

        [JsonProperty("upload_url")]
        public string rncwiy
        {
            get
            {
                return this.uploadUrl;
            }
            set
            {
                this.uploadUrl = value;
            }
        }

        [JsonProperty("error")]
        public string rncwiz
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }

        /// <summary>
        /// Any parse error gives null. A reply with ok false still parses, and the error field
        /// carries the server's reason.
        /// </summary>
        public static vjrttg tlobtp(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<vjrttg>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
