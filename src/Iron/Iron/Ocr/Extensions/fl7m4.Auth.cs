/*
 * Defines the signed messages exchanged with a server and the helpers that feed them.
 * ApiUsageReport and DeviceStatus each build a string from their fields and hash it with
 * CodeHasher.CreateSignatureCode. Each stores that hash in CalculatedSignature at construction,
 * and later checks validity by recomputing and comparing, so a change to any hashed field
 * afterwards makes IsSignValid false. Base32 converts bytes to text with its own alphabet and
 * back, and CodeHasher renders hashes through its Encode. MachineIdentity supplies machine,
 * project and caller identifiers; CallerId hashes the calling assembly's name through Md5Hasher.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A DTO to transfer API usage data to the server.
    /// </summary>
    [Tag("ApiUsage")]
    [Unexported(true)]
    internal class ApiUsageReport : SignedMessage<ApiUsageReport>
    {
        /// <summary>
        /// The API usage data.
        /// </summary>
        [JsonProperty("ApiUsageDataList")]
        public List<ApiUsageData> UsageData { get; set; }

        /// <summary>
        /// Validate the signature of this object and all its data.
        /// </summary>
        [JsonIgnore]
        public override bool IsSignValid
        {
            get
            {
                // All four must hold: a non-empty Signature and ProjectCode, at least one usage
                // entry (a null list counts as none), and a stored CalculatedSignature. Otherwise
                // the report is invalid without any hashing.
                if (!string.IsNullOrEmpty(Signature) &&
                    !string.IsNullOrEmpty(ProjectCode) &&
                    UsageData?.Count > 0 &&
                    CalculatedSignature != null)
                {
                    // Recomputes from the current field values, so editing UsageData, Signature,
                    // ProjectCode, Timestamp or ReceivedAt after construction makes this false.
                    return CalculatedSignature == CalculateSignature();
                }

                return false;
            }
        }

        /// <summary>
        /// Date of API usage (in format "yyyy-MM-dd").
        /// </summary>
        private string usageDate = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// Identifier of this report: the date of API usage (in format "yyyy-MM-dd").
        /// </summary>
        [JsonIgnore]
        public override string Identifier
        {
            // The identifier is the local date at creation, so reports made on the same day share
            // an Identifier; the setter replaces that date string.
            get { return usageDate; }
            set { usageDate = value; }
        }


        /// <summary>
        /// Leaves Signature, ProjectCode, UsageData and CalculatedSignature unset, so IsSignValid
        /// is false on such an instance until they are filled.
        /// </summary>
        public ApiUsageReport()
        {

        }

        /// <summary>
        /// Construct an ApiUsageReport instance
        /// </summary>
        /// <param name="signature">The signature of the report.</param>
        /// <param name="projectCode">The project code.</param>
        /// <param name="usages">Collection of API usage data for reporting to the server.</param>
        public ApiUsageReport(string signature, string projectCode, List<ApiUsageData> usages)
        {
            // Uses local time (DateTime.Now), not UTC, for the report date.
            usageDate = DateTime.Now.ToString("yyyy-MM-dd");
            Signature = signature;
            ProjectCode = projectCode;
            UsageData = usages;
            // Must run after the assignments above, because the hash covers UsageData, Signature
            // and ProjectCode.
            CalculatedSignature = CalculateSignature();
        }

        /// <summary>
        /// Calculate the signature for this object - it prevent DTO data tampering.
        /// </summary>
        /// <returns>The calculate signature</returns>
        public override string CalculateSignature()
        {
            string signatureSource = "";
            if (UsageData != null)
            {
                // Each usage contributes its Id and then its RequestTime in list order, so
                // reordering the list changes the signature; a null list adds nothing.
                foreach (ApiUsageData usage in UsageData)
                {
                    signatureSource += usage.Id;
                    signatureSource += usage.RequestTime;
                }
            }
            signatureSource += Signature;
            signatureSource += ProjectCode;
            // Timestamp and ReceivedAt enter through their string form; a nullable with no value
            // adds nothing.
            signatureSource += Timestamp;
            signatureSource += ReceivedAt;
            return CodeHasher.CreateSignatureCode(signatureSource);
        }
    }

    /// <summary>
    /// A DTO to transfer Dev Status data to the server.
    /// </summary>
    [Tag("DevStatus")]
    [Unexported(false)]
    internal class DeviceStatus : SignedMessage<DeviceStatus>
    {
        /// <summary>
        /// Seconds after ReceivedAt at which a null or error response becomes stale; read from
        /// IntTable in the static constructor.
        /// </summary>
        private static readonly int ExpirySeconds;
        /// <summary>
        /// Response values written by the constructor; IsStale and IsSignValid compare against them
        /// with ordinal string equality.
        /// </summary>
        public static readonly String ResponseSuccess;
        public static readonly String ResponseError;
        /// <summary>
        /// The machine id.
        /// </summary>
        [JsonProperty("MachineId")]
        public String MachineId { get; set; }

        /// <summary>
        /// The web project id.
        /// </summary>
        [JsonProperty("ProjectId")]
        public String ProjectId { get; set; }

        /// <summary>
        /// The response from the server, indicating this validation is allowed or not.
        /// </summary>
        [JsonProperty("Response")]
        public String Response { get; set; }

        /// <summary>
        /// Identifier for this device.
        /// </summary>
        [JsonIgnore]
        public override string Identifier
        {
            get
            {
                // Same MachineId_ProjectId form that Parse passes to FromString.
                return MachineId + "_" + ProjectId;
            }
        }

        /// <summary>
        /// Whether this status message has to be renewed.
        /// </summary>
        [JsonIgnore]
        public override bool IsStale
        {
            get
            {
                // A message that was never received is always stale.
                if (ReceivedAt.HasValue)
                {
                    // A success response stays fresh only while IsVerified is true; any other
                    // value that is neither null nor error is stale at once.
                    if (Response != null && Response != ResponseError)
                    {
                        if (Response == ResponseSuccess)
                        {
                            return IsVerified;
                        }
                        return true;
                    }

                    // Null or error responses expire by time. For example, with an expiry of 60
                    // seconds, one received at 10:00:00 becomes stale once UtcNow passes 10:01:00.
                    DateTime? expiryTime = ReceivedAt?.AddSeconds(ExpirySeconds);
                    DateTime utcNow = DateTime.UtcNow;
                    if (expiryTime == null)
                    {
                        return false;
                    }

                    return expiryTime < utcNow;
                }
                return true;
            }
        }

        /// <summary>
        /// Validate the signature of this object and all its data.
        /// </summary>
        [JsonIgnore]
        public override bool IsSignValid
        {
            get
            {
                // Requires every signed field to be present and a stored signature that matches a
                // fresh recomputation. Even then only a success response counts, so a correctly
                // signed error message returns false.
                if (!string.IsNullOrEmpty(Signature) &&
                    !string.IsNullOrEmpty(Response) &&
                    !string.IsNullOrEmpty(ProjectCode) &&
                    Timestamp.HasValue &&
                    !string.IsNullOrEmpty(CalculatedSignature) &&
                    CalculatedSignature == CalculateSignature())
                {
                    return Response == ResponseSuccess;
                }

                return false;
            }
        }

        public DeviceStatus()
        {

        }

        /// <summary>
        /// Builds a reply to a status request: identity and signature are copied from the request,
        /// and the boolean becomes the success or error Response. The hash is computed last, after
        /// all covered fields are set.
        /// </summary>
        public DeviceStatus(DeviceStatusRequest statusFrame, bool isValid, string projectCode, DateTime timestamp)
        {
            Signature = statusFrame.Signature;
            MachineId = statusFrame.MachineId;
            ProjectId = statusFrame.ProjectId;
            Response = isValid ? ResponseSuccess : ResponseError;
            ProjectCode = projectCode;
            Timestamp = timestamp;
            CalculatedSignature = CalculateSignature();
        }

        /// <summary>
        /// Calculate the signature for this object - it prevent DTO data tampering.
        /// </summary>
        /// <returns>The calculate signature</returns>
        public override String CalculateSignature()
        {
            // Placeholders are numbered out of argument order, so Timestamp appears before
            // MachineId and ProjectId; ReceivedAt is passed but has no placeholder and does not
            // affect the code.
            String dtoStr = string.Format("[Signature:{0}][Response:{1}][ProjectCode:{2}][Timestamp:{5}][MachineId:{3}][ProjectId:{4}]",
                Signature, Response, ProjectCode, MachineId, ProjectId, Timestamp, ReceivedAt);
            return CodeHasher.CreateSignatureCode(dtoStr);
        }

        /// <summary>
        /// Read a device status message for the given device.
        /// </summary>
        /// <param name="statusJsonObject">The serialized status message</param>
        /// <param name="request">The status request of the device</param>
        /// <returns>The device status message</returns>
        internal static DeviceStatus Parse(string statusJsonObject, DeviceStatusRequest request)
        {
            // The key string must match Identifier for the same machine and project.
            return SignedMessage<DeviceStatus>.FromString(statusJsonObject, request.MachineId + "_" + request.ProjectId);
        }

        static DeviceStatus()
        {
            ExpirySeconds = IntTable.Get(1105);
            ResponseSuccess = "success";
            ResponseError = "error";
        }
    }

    /// <summary>
    /// Converts between bytes and text, using the characters of Alphabet as digits of Shift bits
    /// each. Encode and Decode share Alphabet, Mask, Shift and CharMap, which the static
    /// constructor fills.
    /// </summary>
    internal static class Base32
    {
        public class DecodingException : Exception
        {
            internal DecodingException(string message) : base(message)
            {

            }
        }

        private static readonly char[] Alphabet;

        private static readonly int Mask;

        private static readonly int Shift;

        private static readonly Dictionary<char, int> CharMap;

        private const string Separator = "-";

        static Base32()
        {
            CharMap = new Dictionary<char, int>();
            Alphabet = "HGTZUIJLKNMCPYQBAFDSERVW23456789-".ToCharArray();
            // Mask is the alphabet length minus one, and Shift is the number of trailing zero bits
            // of that length; for a power-of-two length, Shift is the number of bits each
            // character carries.
            Mask = Alphabet.Length - 1;
            Shift = NumberOfTrailingZeros(Alphabet.Length);
            for (int i = 0; i < Alphabet.Length; i++)
            {
                // Maps each character back to its index for Decode; a repeated character would
                // keep its last index.
                CharMap[Alphabet[i]] = i;
            }
        }

        /// <summary>
        /// Count the trailing zero bits of this value (log base 2 for a power of two)
        /// </summary>
        /// <param name="v">The value to calc</param>
        /// <returns>The number of trailing zero bits</returns>
        private static int NumberOfTrailingZeros(int v)
        {
            // Zero has no set bit, so all 32 bits count as trailing zeros.
            if (v == 0)
            {
                return 32;
            }
            int r = 31;

            int k;
            // Binary search: each step shifts left, and if bits survive, the lowest set bit lies
            // in the lower part, so r shrinks. For example, with v = 8, r goes from 31 to 15 to 7
            // to 3, the 2-bit step leaves zero, and the final bit test subtracts 0, giving 3.
            k = v << 16;
            if (k != 0) { r -= 16; v = k; }
            k = v << 8;
            if (k != 0) { r -= 8; v = k; }
            k = v << 4;
            if (k != 0) { r -= 4; v = k; }
            k = v << 2;
            if (k != 0) { r -= 2; v = k; }
            return r - (int)((uint)(v << 1) >> 31);
        }

        public static byte[] Decode(string s)
        {
            // Braces and all whitespace are removed and letters are upper-cased before lookup, so
            // spacing and case do not matter.
            s = s.Trim().Replace("{", "");
            s = System.Text.RegularExpressions.Regex.Replace(s, @"\s+", "");
            s = s.ToUpper();
            if (s.Length == 0)
            { return new byte[0]; }

            int n = s.Length;
            // Output holds only the whole bytes in n*Shift bits, and leftover bits are dropped.
            // For example, with a Shift of 5, 8 characters give 40 bits and 5 bytes, while 7
            // characters give 35 bits and 4 bytes.
            int m = n * Shift / 8;
            byte[] ret = new byte[m];
            int buff = 0;
            int next = 0;
            int bits = 0;
            char[] chars = s.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];

                if (!CharMap.ContainsKey(c))
                {
                    throw new DecodingException("Illegal Character: " + c);
                }

                // buff keeps accumulating, but only its low bits are read, and each byte is
                // written as soon as 8 bits are ready.
                buff = buff << (Shift & 31);
                buff |= CharMap[c] & Mask;
                bits += Shift;

                if (bits >= 8)
                {
                    // Takes the 8 bits sitting just above the bits not yet consumed.
                    ret[next++] = (byte)(buff >> (bits - 8 & 31));
                    bits -= 8;
                }
            }

            return ret;
        }

        public static string Encode(byte[] value, bool isEvenLength = false)
        {
            if (value.Length == 0)
            {
                return "";
            }
            // Inputs at or above a length limit read from IntTable are rejected before encoding.
            if (value.Length >= IntTable.Get(1109))
            {
                throw new ArgumentOutOfRangeException("Input is too large");
            }

            // Capacity is the number of Shift-bit groups in the input, rounded up.
            int outputLength = (value.Length * 8 + Shift - 1) / Shift;
            System.Text.StringBuilder output = new System.Text.StringBuilder(outputLength);
            int result = value[0];
            int next = 1;
            int bitsLeft = 8;

            while (bitsLeft > 0 || next < value.Length)
            {
                // When fewer than Shift bits are buffered, the next byte is appended below them;
                // after the last byte, zero bits pad the tail up to one full digit.
                if (bitsLeft < Shift)
                {
                    if (next < value.Length)
                    {
                        result = result << 8;
                        result = result | (value[next++] & 255);
                        bitsLeft += 8;
                    }
                    else
                    {
                        int pad = Shift - bitsLeft;
                        result = result << (pad & 31);
                        bitsLeft += pad;
                    }
                }

                // Emits the top Shift buffered bits as one alphabet character.
                int b = Mask & (result >> (bitsLeft - Shift & 31));
                bitsLeft -= Shift;
                output.Append(Alphabet[b]);
            }

            if (isEvenLength)
            {
                // Pads the text to a multiple of 8 characters with a character from IntTable. A
                // length already divisible by 8 gives a pad of 8, which appends nothing; 13
                // characters, for example, get 3 padding characters.
                var pad = 8 - (output.Length % 8);
                if (pad > 0)
                {
                    output.Append(new string((char)IntTable.Get(90), pad == 8 ? 0 : pad));
                }
            }

            return output.ToString();
        }
    }

    internal static class MachineIdentity
    {
        /// <summary>
        /// Builds an identifier from machine name, OS version and user name; any exception yields
        /// an empty string instead.
        /// </summary>
        public static string MachineId()
        {
            try
            {
                var devId = new DeviceId.DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName();
                return devId.ToString();
            }
            catch (Exception) { }
            return "";
        }

        public static string ProjectId()
        {
            var projectIdentifier = new ProjectIdentifier();
            return projectIdentifier.ToString();
        }

        /// <summary>
        /// Returns the hashed name of the first assembly on the call stack outside this library, or
        /// an empty string when none is found.
        /// </summary>
        public static string CallerId()
        {
            var assm = CallingAssembly();
            var assmName = assm?.GetName();
            return assmName != null ? HashAssemblyName(assmName.Name) : "";
        }

        private static string HashAssemblyName(string assmName)
        {
            Md5Hasher md5 = new Md5Hasher();
            byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(assmName));
            // The 16 hash bytes become a Guid, whose text form is the identifier; a suffix from
            // StringTable is added when the name contains another StringTable entry.
            Guid guid = new Guid(hash);
            return $"{guid}{(assmName.Contains(StringTable.Get(10098)) ? StringTable.Get(10101) : "")}";
        }

        private static System.Reflection.Assembly CallingAssembly()
        {
            var trace = new System.Diagnostics.StackTrace();
            // Walks frames from innermost to outermost. It skips frames without a declaring type,
            // frames in this assembly, and frames in assemblies whose full name starts with a
            // StringTable prefix.
            for (var i = 0; i < trace.FrameCount; i++)
            {
                var frame = trace.GetFrame(i);
                var method = frame.GetMethod();
                var type = method.DeclaringType;

                if (type == null)
                    continue;

                if (type.Assembly != typeof(Md5Hasher).Assembly && !type.Assembly.FullName.StartsWith(StringTable.Get(9987)))
                {
                    return type.Assembly;
                }
            }

            return null;
        }
    }
}
