/*
 * Defines two signed records that are stored as JSON: an API usage list and a per-machine,
 * per-project dev status. It also holds the helpers behind them: a bit-packing text codec over a
 * table-supplied alphabet, a set of rolling 64-bit string checksums, device and calling-assembly
 * identity lookups, and a block-based message digest. Each record sets Signature from
 * ComputeSignature as the last step of its full constructor, and its IsValid only passes when a
 * fresh computation still equals it. Any change to a signed field therefore needs a new signature
 * afterwards. DevStatusRecord signs through Checksums.ReverseCode, which ends in
 * CompactEncoding.Encode, and ClientIdentity hashes assembly names with MessageDigest.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    [StorageName("ApiUsage")]
    [StorageScope(true)]
    internal partial class ApiUsageRecord : StoredRecord<ApiUsageRecord>
    {
        /// <summary>
        /// Entries carried by the record; IsValid also requires this list to be non-null and its
        /// count to exceed the ConstantTable entry 0 value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ApiUsageDataList")]
        public List<ApiUsageEntry> ApiUsageDataList { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // The ternary maps an empty or null Key to the entry 1 flag and a present Key to
                // the entry 0 flag. The next line then passes only when the flag matches entry 0,
                // so this check relies on those two table entries differing.
                bool keyMissing = string.IsNullOrEmpty(Key) ? ConstantTable.GetInt(1) != 0 : ConstantTable.GetInt(0) != 0;
                bool complete = (keyMissing ? 1 : 0) == ConstantTable.GetInt(0);
                if (complete)
                {
                    bool dataMissing = string.IsNullOrEmpty(Data) ? ConstantTable.GetInt(1) != 0 : ConstantTable.GetInt(0) != 0;
                    complete = (dataMissing ? 1 : 0) == ConstantTable.GetInt(0);
                }
                // The signature is compared only once Key, Data, a non-empty list and a Signature
                // are all present; any gap falls through to the entry 0 flag below.
                if (complete && ApiUsageDataList != null && ApiUsageDataList.Count > ConstantTable.GetInt(0) && Signature != null)
                {
                    // A record whose signed fields changed after signing fails here, because
                    // ComputeSignature is recomputed from the current values.
                    return Signature == ComputeSignature();
                }
                return ConstantTable.GetInt(0) != 0;
            }
        }
        /// <summary>
        /// The default Id is the local creation time formatted with table string 57891; the full
        /// constructor overwrites it using a different format string, 57922.
        /// </summary>
        private string id = DateTime.Now.ToString(StringTable.Get(57891));
        [Newtonsoft.Json.JsonIgnore]
        public override string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public ApiUsageRecord()
        {
        }
        /// <summary>
        /// Signature is assigned last so that it covers the key, data and usage list set just
        /// before it.
        /// </summary>
        public ApiUsageRecord(string key, string data, List<ApiUsageEntry> usageData)
        {
            id = DateTime.Now.ToString(StringTable.Get(57922));
            Key = key;
            Data = data;
            ApiUsageDataList = usageData;
            Signature = ComputeSignature();
        }
    }
    [StorageName("DevStatus")]
    [StorageScope(false)]
    internal class DevStatusRecord : StoredRecord<DevStatusRecord>
    {
        /// <summary>
        /// RecheckSeconds and the two response strings are filled once in the static constructor at
        /// the end of the class.
        /// </summary>
        private static readonly int RecheckSeconds;
        public static readonly string PassedResponse;
        public static readonly string FailedResponse;
        [Newtonsoft.Json.JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [Newtonsoft.Json.JsonProperty("ProjectId")]
        public string ProjectId { get; set; }
        [Newtonsoft.Json.JsonProperty("Response")]
        public string Response { get; set; }

        /// <summary>
        /// The lookup key joins machine and project ids with string 58054, while Id below joins the
        /// same two values with string 58013.
        /// </summary>
        internal static DevStatusRecord Find(string path, MachineInfo machine)
        {
            return StoredRecord<DevStatusRecord>.Load(path, machine.MachineId + StringTable.Get(58054) + machine.ProjectId);
        }
        public DevStatusRecord()
        {
        }
        /// <summary>
        /// The passed flag only chooses which response string is stored. CheckedAt is not set here,
        /// so the signature includes whatever value it already has.
        /// </summary>
        public DevStatusRecord(MachineInfo machine, bool passed, string data, DateTime timestamp)
        {
            Key = machine.Key;
            MachineId = machine.MachineId;
            ProjectId = machine.ProjectId;
            Response = (passed ? PassedResponse : FailedResponse);
            Data = data;
            Timestamp = new DateTime?(timestamp);
            Signature = ComputeSignature();
        }
        [Newtonsoft.Json.JsonIgnore]
        public override string Id
        {
            get
            {
                return MachineId + StringTable.Get(58013) + ProjectId;
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public override bool IsExpired
        {
            // Missing CheckedAt returns the entry 1 flag. A stored response other than Failed
            // defers to DefaultExpired when it equals Passed, and otherwise returns the entry 1
            // flag. A null or Failed response expires once CheckedAt plus RecheckSeconds lies
            // before the current UTC time, so CheckedAt is read as UTC.
            get
            {
                DateTime? checkedAt = CheckedAt;
                if (checkedAt.HasValue)
                {
                    if (Response != null && Response != FailedResponse)
                    {
                        if (Response == PassedResponse)
                        {
                            return DefaultExpired;
                        }
                        return ConstantTable.GetInt(1) != 0;
                    }
                    DateTime? recheckAt = CheckedAt?.AddSeconds((double)RecheckSeconds);
                    DateTime now = DateTime.UtcNow;
                    if (!recheckAt.HasValue)
                    {
                        return ConstantTable.GetInt(0) != 0;
                    }
                    return recheckAt.GetValueOrDefault() < now;
                }
                return ConstantTable.GetInt(1) != 0;
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Every signed field must be present and the signature must match. Even then only
                // a Passed response counts as valid, so a correctly signed Failed record still
                // reports false.
                if (!string.IsNullOrEmpty(Key) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(Data) && Timestamp.HasValue && !string.IsNullOrEmpty(Signature) && Signature == ComputeSignature())
                {
                    return Response == PassedResponse;
                }
                return ConstantTable.GetInt(0) != 0;
            }
        }
        /// <summary>
        /// Values go into fixed slots of an array sized by entry 15, and format string 58018
        /// decides which slots appear. Unfilled slots stay null and String.Format renders them as
        /// empty text. Timestamp and CheckedAt use default DateTime formatting, which depends on
        /// the current culture.
        /// </summary>
        public override string ComputeSignature()
        {
            string format = StringTable.Get(58018);
            object[] values = new object[ConstantTable.GetInt(15)];
            values[ConstantTable.GetInt(0)] = Key;
            values[ConstantTable.GetInt(1)] = Response;
            values[ConstantTable.GetInt(4)] = Data;
            values[ConstantTable.GetInt(6)] = MachineId;
            values[ConstantTable.GetInt(7)] = ProjectId;
            values[ConstantTable.GetInt(14)] = Timestamp;
            values[ConstantTable.GetInt(8)] = CheckedAt;
            string text = string.Format(format, values);
            return Checksums.ReverseCode(text);
        }
        static DevStatusRecord()
        {
            RecheckSeconds = ConstantTable.GetInt(1098);
            PassedResponse = StringTable.Get(58112);
            FailedResponse = StringTable.Get(58131);
        }
    }
    /// <summary>
    /// The alphabet comes from table string 45229; mask is its length minus one, and charIndex maps
    /// each character back to its position. If a character repeats in the alphabet, the later
    /// position wins.
    /// </summary>
    internal static class CompactEncoding
    {
        private static readonly char[] alphabet;
        private static readonly int mask;
        private static readonly int bitsPerChar;
        private static readonly Dictionary<char, int> charIndex;
        private const string Dash = "-";
        static CompactEncoding()
        {
            charIndex = new Dictionary<char, int>();
            alphabet = StringTable.Get(45229).ToCharArray();
            mask = alphabet.Length - ConstantTable.GetInt(1);
            bitsPerChar = BitsPerChar(alphabet.Length);
            for (int i = ConstantTable.GetInt(0); i < alphabet.Length; i += ConstantTable.GetInt(1))
            {
                charIndex[alphabet[i]] = i;
            }
        }
        /// <summary>
        /// Narrows a bit count in stages. Each stage shifts the value left by a table amount; if
        /// any bits survive, it subtracts that amount from the running result and keeps the shifted
        /// value. The last line subtracts the top bit left after one more shift. A zero input
        /// returns entry 23 directly.
        /// </summary>
        private static int BitsPerChar(int value)
        {
            if (value == 0)
            {
                return ConstantTable.GetInt(23);
            }
            int shifted;
            int result = ConstantTable.GetInt(108);
            shifted = value << ConstantTable.GetInt(22);
            if (shifted != 0)
            {
                result -= ConstantTable.GetInt(22);
                value = shifted;
            }
            shifted = value << ConstantTable.GetInt(9);
            if (shifted != 0)
            {
                result -= ConstantTable.GetInt(9);
                value = shifted;
            }
            shifted = value << ConstantTable.GetInt(7);
            if (shifted != 0)
            {
                result -= ConstantTable.GetInt(7);
                value = shifted;
            }
            shifted = value << ConstantTable.GetInt(4);
            if (shifted != 0)
            {
                result -= ConstantTable.GetInt(4);
                value = shifted;
            }
            return result - (int)((uint)(value << ConstantTable.GetInt(1)) >> ConstantTable.GetInt(108));
        }
        /// <summary>
        /// Trims the text, strips table string 45303 and every match of regex 45282, then
        /// upper-cases, so lower-case input is matched against upper-case alphabet characters.
        /// </summary>
        public static byte[] Decode(string text)
        {
            text = text.Trim().Replace(StringTable.Get(45303), "");
            text = Regex.Replace(text, StringTable.Get(45282), "");
            text = text.ToUpper();
            if (text.Length == 0)
            {
                return new byte[ConstantTable.GetInt(0)];
            }
            int length = text.Length;
            // The byte count is truncated, so leftover bits that do not fill a whole byte are
            // dropped rather than emitted.
            int byteCount = length * bitsPerChar / ConstantTable.GetInt(9);
            byte[] result = new byte[byteCount];
            int buffer = ConstantTable.GetInt(0);
            int index = ConstantTable.GetInt(0);
            int bitsInBuffer = ConstantTable.GetInt(0);
            char[] chars = text.ToCharArray();
            for (int j = ConstantTable.GetInt(0); j < chars.Length; j += ConstantTable.GetInt(1))
            {
                char c = chars[j];
                // Any character outside the alphabet stops decoding with a DecodingException
                // naming that character.
                if (!charIndex.ContainsKey(c))
                {
                    throw new DecodingException(StringTable.Get(45288) + c);
                }
                // Each character pushes bitsPerChar bits into an int accumulator. Once at least a
                // byte's worth has built up, the top bits are written out and older bits fall away
                // in the byte cast.
                buffer <<= bitsPerChar & ConstantTable.GetInt(108);
                buffer |= charIndex[c] & mask;
                bitsInBuffer += bitsPerChar;
                if (bitsInBuffer >= ConstantTable.GetInt(9))
                {
                    result[index++] = (byte)(buffer >> ((bitsInBuffer - ConstantTable.GetInt(9)) & ConstantTable.GetInt(108)));
                    bitsInBuffer -= ConstantTable.GetInt(9);
                }
            }
            return result;
        }
        /// <summary>
        /// Empty input gives an empty string, and input at or above the entry 1102 length throws
        /// ArgumentOutOfRangeException. Capacity is a ceiling division of the input's total bits by
        /// bitsPerChar: adding bitsPerChar minus one before dividing rounds any partial group up to
        /// a full character.
        /// </summary>
        public static string Encode(byte[] data, bool pad = false)
        {
            if (data.Length == 0)
            {
                return "";
            }
            if (data.Length >= ConstantTable.GetInt(1102))
            {
                throw new ArgumentOutOfRangeException(StringTable.Get(45323));
            }
            int capacity = ((data.Length * ConstantTable.GetInt(9)) + bitsPerChar - ConstantTable.GetInt(1)) / bitsPerChar;
            StringBuilder stringBuilder = new StringBuilder(capacity);
            int buffer = data[ConstantTable.GetInt(0)];
            int index = ConstantTable.GetInt(1);
            int bitsInBuffer = ConstantTable.GetInt(9);
            // The loop keeps going while bits remain buffered or bytes remain unread. It refills a
            // byte whenever fewer than bitsPerChar bits are held, and each pass emits one alphabet
            // character from the top bitsPerChar bits.
            while (bitsInBuffer > ConstantTable.GetInt(0) || index < data.Length)
            {
                if (bitsInBuffer < bitsPerChar)
                {
                    if (index < data.Length)
                    {
                        buffer <<= ConstantTable.GetInt(9);
                        buffer |= (data[index++] & ConstantTable.GetInt(112));
                        bitsInBuffer += ConstantTable.GetInt(9);
                    }
                    else
                    {
                        // With no bytes left, the buffer is shifted left to make up the missing
                        // bits, so the last character's low bits are zeros.
                        int missing = bitsPerChar - bitsInBuffer;
                        buffer <<= missing & ConstantTable.GetInt(108);
                        bitsInBuffer += missing;
                    }
                }
                int charPosition = mask & (buffer >> ((bitsInBuffer - bitsPerChar) & ConstantTable.GetInt(108)));
                bitsInBuffer -= bitsPerChar;
                stringBuilder.Append(alphabet[charPosition]);
            }
            if (pad)
            {
                // Padding tops the output up to a multiple of entry 9 using the entry 72
                // character. When the length already divides evenly, the count comes out as entry
                // 9 and is replaced by zero, so nothing is added.
                int padding = ConstantTable.GetInt(9) - stringBuilder.Length % ConstantTable.GetInt(9);
                if (padding > ConstantTable.GetInt(0))
                {
                    stringBuilder.Append(new string((char)ConstantTable.GetInt(72), (padding == ConstantTable.GetInt(9)) ? ConstantTable.GetInt(0) : padding));
                }
            }
            return stringBuilder.ToString();
        }
        public class DecodingException : Exception
        {
            internal DecodingException(string message)
                : base(message)
            {
            }
        }
    }
    internal static class ClientIdentity
    {
        /// <summary>
        /// Builds an id from machine name, OS version and user name with the DeviceId builder; any
        /// exception yields an empty string.
        /// </summary>
        public static string GetDeviceId()
        {
            try
            {
                return DeviceId.DeviceIdBuilderExtensions.AddUserName(DeviceId.DeviceIdBuilderExtensions.AddOsVersion(DeviceId.DeviceIdBuilderExtensions.AddMachineName(new DeviceId.DeviceIdBuilder()))).ToString();
            }
            catch
            {
            }
            return "";
        }
        public static string GetHardwareId()
        {
            HardwareId hardwareId = new HardwareId();
            return hardwareId.ToString();
        }
        /// <summary>
        /// Returns the hashed simple name of the first assembly found outside this library on the
        /// call stack, or an empty string when none qualifies.
        /// </summary>
        public static string GetCallingAssemblyId()
        {
            Assembly callingAssembly = FindCallingAssembly();
            AssemblyName assemblyName = callingAssembly?.GetName();
            if (assemblyName != null)
            {
                return HashAssemblyName(assemblyName.Name);
            }
            return "";
        }
        /// <summary>
        /// Guid(byte[]) accepts only a 16-byte array, so the digest must be 16 bytes long here.
        /// Table string 45351 is appended when the name contains string 45346.
        /// </summary>
        private static string HashAssemblyName(string name)
        {
            MessageDigest digest = new MessageDigest();
            byte[] array = digest.ComputeHash(Encoding.UTF8.GetBytes(name));
            Guid guid = new Guid(array);
            return string.Format(StringTable.Get(45362), guid, (name.Contains(StringTable.Get(45346)) ? StringTable.Get(45351) : ""));
        }
        private static Assembly FindCallingAssembly()
        {
            // Frame 0 is this method, whose type belongs to the AssemblyMarker assembly, so it is
            // skipped like every other frame from this library. Frames without a declaring type
            // and assemblies whose full name starts with string 45356 are skipped too.
            StackTrace stackTrace = new StackTrace();
            for (int i = ConstantTable.GetInt(0); i < stackTrace.FrameCount; i += ConstantTable.GetInt(1))
            {
                StackFrame frame = stackTrace.GetFrame(i);
                MethodBase method = frame.GetMethod();
                Type declaringType = method.DeclaringType;
                if (!(declaringType == null))
                {
                    if (declaringType.Assembly != typeof(AssemblyMarker).Assembly)
                    {
                        if (!declaringType.Assembly.FullName.StartsWith(StringTable.Get(45356)))
                        {
                            return declaringType.Assembly;
                        }
                    }
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Each method runs a rolling hash over a ulong: it adds a character and multiplies by a table
    /// constant, and overflow wraps because the code is unchecked. The result is then encoded or
    /// formatted, a table string is appended, and the text is cut to a fixed length. Substring
    /// throws if that text is shorter than the requested length.
    /// </summary>
    internal static class Checksums
    {
        /// <summary>
        /// XORs the hash with keys[entry 1] before encoding, so the key changes only the output and
        /// not the hashing steps.
        /// </summary>
        public static string KeyedCode(string text, int[] keys)
        {
            ulong hash = (ulong)ConstantTable.GetLong(0);
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(1);
            }
            return string.Concat(CompactEncoding.Encode(BitConverter.GetBytes(hash ^ (ulong)keys[ConstantTable.GetInt(1)]), ConstantTable.GetInt(0) != 0), StringTable.Get(45405)).Substring(ConstantTable.GetInt(0), ConstantTable.GetInt(8));
        }
        /// <summary>
        /// Reads the text from the last character to the first, so strings that are reverses of
        /// each other generally hash differently from forward-hashing methods.
        /// </summary>
        public static string ReverseCode(string text)
        {
            ulong hash = (ulong)ConstantTable.GetLong(2);
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                hash += text[text.Length - ConstantTable.GetInt(1) - i];
                hash *= (ulong)ConstantTable.GetLong(3);
            }
            return string.Concat(CompactEncoding.Encode(BitConverter.GetBytes(hash), ConstantTable.GetInt(0) != 0), StringTable.Get(45389)).Substring(ConstantTable.GetInt(0), ConstantTable.GetInt(8));
        }
        /// <summary>
        /// Formats the raw hash with format string 45439 instead of CompactEncoding, then cuts it
        /// to entry 36 characters.
        /// </summary>
        public static string LongCode(string text)
        {
            ulong hash = (ulong)ConstantTable.GetLong(4);
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(5);
            }
            return (hash.ToString(StringTable.Get(45439)) + StringTable.Get(45418)).Substring(ConstantTable.GetInt(0), ConstantTable.GetInt(36));
        }
        /// <summary>
        /// The seed is shifted by keys[entry 6] before any character is added.
        /// </summary>
        public static string ShortCode(string text, int[] keys)
        {
            ulong hash = (ulong)ConstantTable.GetLong(6) + (ulong)keys[ConstantTable.GetInt(6)];
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(7);
            }
            return (hash.ToString(StringTable.Get(45461)) + StringTable.Get(45440)).Substring(ConstantTable.GetInt(0), ConstantTable.GetInt(9));
        }
        /// <summary>
        /// Adds keys[entry 0] before every character, so the key's effect grows with the text
        /// length.
        /// </summary>
        public static string SaltedCode(string text, int[] keys)
        {
            ulong hash = (ulong)ConstantTable.GetLong(8);
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                hash += (ulong)keys[ConstantTable.GetInt(0)];
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(9);
            }
            return string.Concat(CompactEncoding.Encode(BitConverter.GetBytes(hash), ConstantTable.GetInt(0) != 0), StringTable.Get(45449)).Substring(ConstantTable.GetInt(0), ConstantTable.GetInt(8));
        }
        /// <summary>
        /// The seed is raised by one key and lowered by another; ulong subtraction wraps if the
        /// second key is larger.
        /// </summary>
        public static string OffsetCode(string text, int[] keys)
        {
            ulong hash = (ulong)ConstantTable.GetLong(6) + (ulong)keys[ConstantTable.GetInt(6)] - (ulong)keys[ConstantTable.GetInt(0)];
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(10);
            }
            return string.Concat(CompactEncoding.Encode(BitConverter.GetBytes(hash), ConstantTable.GetInt(0) != 0), StringTable.Get(45498)).Substring(ConstantTable.GetInt(0), ConstantTable.GetInt(8));
        }
        /// <summary>
        /// The loop advances i an extra step whenever i is a multiple of keys[entry 1], so some
        /// characters are skipped. Characters are read from the end, and the result is the absolute
        /// value of the hash's low 32 bits.
        /// </summary>
        public static int IndexCode(string text, int[] keys)
        {
            ulong hash = (ulong)ConstantTable.GetLong(11);
            for (int i = ConstantTable.GetInt(0); i < text.Length; i += ConstantTable.GetInt(1))
            {
                i += i % keys[ConstantTable.GetInt(1)] == ConstantTable.GetInt(0) ? 1 : 0;
                hash += text[text.Length - ConstantTable.GetInt(1) - i];
                hash *= (ulong)ConstantTable.GetLong(12);
            }
            return Math.Abs((int)hash);
        }
    }
    internal sealed partial class MessageDigest
    {
        /// <summary>
        /// sineTable supplies one additive constant per round and shiftAmounts one rotation per
        /// round. stateA to stateD are the running digest words, block holds the current block's
        /// words, and input is the message being hashed.
        /// </summary>
        private readonly uint[] sineTable;
        private readonly int[] shiftAmounts;
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        private readonly uint[] block;
        private byte[] input;
        public byte[] ComputeHash(string text)
        {
            return ComputeHash(Encoding.UTF8.GetBytes(text));
        }
        /// <summary>
        /// ComputeHash does not reset stateA to stateD, so each call builds on whatever those
        /// fields hold; HashAssemblyName creates a fresh instance per hash. The padded length is
        /// converted to a word count and processed a block at a time. The result copies each state
        /// word's BitConverter bytes into consecutive slices of the digest.
        /// </summary>
        public byte[] ComputeHash(byte[] data)
        {
            input = data;
            byte[] padded = Pad();
            uint wordCount = (uint)(((long)padded.Length * (long)ConstantTable.GetInt(9)) / (long)ConstantTable.GetInt(23));
            for (uint blockIndex = (uint)ConstantTable.GetInt(0); blockIndex < wordCount / (uint)ConstantTable.GetInt(22); blockIndex += (uint)ConstantTable.GetInt(1))
            {
                LoadBlock(padded, blockIndex);
                ProcessBlock();
            }
            byte[] digest = new byte[ConstantTable.GetInt(22)];
            Array.Copy(BitConverter.GetBytes(stateA), ConstantTable.GetInt(0), digest, ConstantTable.GetInt(0), ConstantTable.GetInt(7));
            Array.Copy(BitConverter.GetBytes(stateB), ConstantTable.GetInt(0), digest, ConstantTable.GetInt(7), ConstantTable.GetInt(7));
            Array.Copy(BitConverter.GetBytes(stateC), ConstantTable.GetInt(0), digest, ConstantTable.GetInt(9), ConstantTable.GetInt(7));
            Array.Copy(BitConverter.GetBytes(stateD), ConstantTable.GetInt(0), digest, ConstantTable.GetInt(17), ConstantTable.GetInt(7));
            return digest;
        }
        /// <summary>
        /// Works on local copies of the state. Each round chooses a boolean mix of b, c and d and a
        /// block word by index range, adds a per-round constant and rotates left by that round's
        /// shift. It then moves the registers one place (d to a, c to d, b to c) and adds the
        /// rotated sum into b. The locals are folded back into the state at the end.
        /// </summary>
        private void ProcessBlock()
        {
            uint a = stateA;
            uint b = stateB;
            uint c = stateC;
            uint d = stateD;
            uint mixed = (uint)ConstantTable.GetInt(0);
            int wordIndex = ConstantTable.GetInt(0);
            for (int i = ConstantTable.GetInt(0); i < ConstantTable.GetInt(24); i += ConstantTable.GetInt(1))
            {
                if (i >= ConstantTable.GetInt(0) && i <= ConstantTable.GetInt(20))
                {
                    mixed = ((b & c) | (~b & d));
                    wordIndex = i;
                }
                else if (i >= ConstantTable.GetInt(22) && i <= ConstantTable.GetInt(108))
                {
                    mixed = ((b & d) | (c & ~d));
                    wordIndex = ((ConstantTable.GetInt(14) * i + ConstantTable.GetInt(1)) % ConstantTable.GetInt(22));
                }
                else if (i >= ConstantTable.GetInt(23) && i <= ConstantTable.GetInt(1107))
                {
                    mixed = (b ^ c ^ d);
                    wordIndex = ((ConstantTable.GetInt(6) * i + ConstantTable.GetInt(14)) % ConstantTable.GetInt(22));
                }
                else if (i >= ConstantTable.GetInt(58) && i <= ConstantTable.GetInt(74))
                {
                    mixed = (c ^ (b | ~d));
                    wordIndex = ConstantTable.GetInt(15) * i % ConstantTable.GetInt(22);
                }
                uint previousD = d;
                d = c;
                c = b;
                uint rotated = a + mixed + sineTable[i] + block[wordIndex];
                // A left rotation, built as a left shift ORed with a right shift by the remaining
                // width.
                rotated = (rotated << (shiftAmounts[i] & ConstantTable.GetInt(108))) | (rotated >> ((ConstantTable.GetInt(23) - shiftAmounts[i]) & ConstantTable.GetInt(108)));
                b += rotated;
                a = previousD;
            }
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }
        private void LoadBlock(byte[] data, uint blockIndex)
        {
            // Turns the block number into a byte offset into the padded data.
            blockIndex <<= ConstantTable.GetInt(8);
            for (uint i = (uint)ConstantTable.GetInt(0); i < (uint)ConstantTable.GetInt(72); i += (uint)ConstantTable.GetInt(7))
            {
                // Each word combines four bytes taken at table offsets from its position, with the
                // byte at the position itself left unshifted in the low bits.
                block[(int)i >> ConstantTable.GetInt(4)] = ((uint)data[(int)blockIndex + ((int)i + ConstantTable.GetInt(6))] << ConstantTable.GetInt(111)) | ((uint)data[(int)blockIndex + ((int)i + ConstantTable.GetInt(4))] << ConstantTable.GetInt(22)) | ((uint)data[(int)blockIndex + ((int)i + ConstantTable.GetInt(1))] << ConstantTable.GetInt(9)) | data[(int)(blockIndex + i)];
            }
        }
        private byte[] Pad()
        {
            // Works out how many padding bits are needed to reach a block boundary with room left
            // for the trailing length field. A result of zero becomes a full block's worth so that
            // the marker byte always fits.
            int padBits = ConstantTable.GetInt(1108) - input.Length * ConstantTable.GetInt(9) % ConstantTable.GetInt(27);
            uint padding = (uint)((padBits + ConstantTable.GetInt(27)) % ConstantTable.GetInt(27));
            if (padding == 0)
            {
                padding = (uint)ConstantTable.GetInt(27);
            }
            uint length = (uint)(input.Length + (long)(ulong)(padding / (uint)ConstantTable.GetInt(9)) + ConstantTable.GetInt(9));
            ulong bitLength = (ulong)input.Length * (ulong)ConstantTable.GetInt(9);
            byte[] padded = new byte[(int)length];
            for (int i = ConstantTable.GetInt(0); i < input.Length; i += ConstantTable.GetInt(1))
            {
                padded[i] = input[i];
            }
            // ORs the marker bits into the first byte after the message, which is zero at this
            // point.
            padded[input.Length] = (byte)(padded[input.Length] | ConstantTable.GetInt(25));
            // Writes the original bit length into the final bytes, lowest-order bits first: the
            // first iteration shifts by zero and writes to the earliest of those positions.
            for (int i = ConstantTable.GetInt(9); i > ConstantTable.GetInt(0); i -= ConstantTable.GetInt(1))
            {
                padded[(long)length - i] = (byte)((long)(bitLength >> ((ConstantTable.GetInt(9) - i) * ConstantTable.GetInt(9) & ConstantTable.GetInt(74))) & ConstantTable.GetInt(112));
            }
            return padded;
        }
    }
}
