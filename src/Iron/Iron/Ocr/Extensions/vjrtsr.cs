using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

#nullable enable

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Class for executable scanning functions
    /// </summary>
    internal static class vjrtsr
    {
        /// <summary>
        /// Returns the device ID built from the machine name, OS version and user name
        /// </summary>
        /// <returns>The device ID, or an empty string if it could not be determined</returns>
        public static string lpojgk()
        {
            string deviceId;
            
            try
            {
                // Each step adds one component to the builder. Any exception in the chain returns
                // an empty string instead of reaching the caller.
                deviceId = DeviceId.eau.AddUserName(DeviceId.eau.AddOsVersion(DeviceId.eau.AddMachineName(new DeviceId.eat()))).ToString();
            }
            catch
            {
                return "";
            }
            
            return deviceId;
        }

        /// <summary>
        /// Returns HWID String
        /// </summary>
        /// <returns>A string containing the serialized data representation</returns>
        public static string lpojgl()
        {
            vjrtue hardwareId = new vjrtue();
            
            return hardwareId.ToString();
        }

        /// <summary>
        /// Holds the first caller assembly outside the library. It is never reset, so later calls
        /// from other assemblies still get the same id.
        /// </summary>
        private static Assembly? cachedAssembly = null;
        private static readonly object cacheLock = new object();

        /// <summary>
        /// Generates unique ID for the calling assembly based on its name, token, and GUID
        /// </summary>
        /// <returns>The resulting identifier, or an empty string if no calling assembly was found</returns>
        public static string lpojgm()
        {
            // Reuse the cached assembly reference when available
            if (cachedAssembly != null)
                return ToGuidIdentifier(BuildAssemblyIdentifier(cachedAssembly));
                
            // The first check runs without the lock to keep the common path cheap. The second
            // check, inside the lock, stops concurrent first calls from walking the stack twice. A
            // null result is not cached, so every later call searches again.
            lock (cacheLock)
            {
                if (cachedAssembly == null)
                    cachedAssembly = FindCallingAssembly();
            }
            
            if (cachedAssembly != null)
                return ToGuidIdentifier(BuildAssemblyIdentifier(cachedAssembly));

            // Returned when no stack frame belonged to an assembly outside the skip list.
            return "";
        }

        /// <summary>
        /// Caches the calling assembly if it is not cached yet
        /// </summary>
        public static void lpojgn()
        {
            // Warms the cache while the calling code is still on the stack. A later call from a
            // thread with no user frames would find nothing.
            if (cachedAssembly == null)
                lpojgm();
        }

        /// <summary>
        /// Generates assembly identifier string from assembly name, public key token, and GUID
        /// </summary>
        /// <param name="assembly">The assembly to generate an identifier for</param>
        /// <returns>The resulting text or data string</returns>
        private static string BuildAssemblyIdentifier(Assembly assembly)
        {
            var name = assembly.GetName();
            var builder = new StringBuilder();
            builder.Append(name.Name);

            var token = name.GetPublicKeyToken();
            // Unsigned assemblies have no token. The identifier then holds only the name, plus the
            // GUID if present.
            if (token != null && token.Length > 0)
            {
                builder.Append(VJRT_UNYIYG.vjrt_raw_622);
                // BitConverter.ToString renders bytes as hex pairs with separators between them.
                // The Replace removes the separator given by the constant.
                builder.Append(BitConverter.ToString(token).Replace(VJRT_UNYIYG.vjrt_raw_623, ""));
            }

            // The GUID segment is added only when the assembly carries a GuidAttribute.
            var guidAttribute = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
            if (guidAttribute != null)
            {
                builder.Append(VJRT_UNYIYG.vjrt_raw_622);
                builder.Append(guidAttribute.Value);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts assembly info string to GUID-formatted unique identifier
        /// </summary>
        /// <param name="identifier">The string containing the encoded value</param>
        /// <returns>The resulting text or data string</returns>
        private static string ToGuidIdentifier(string identifier)
        {
            var hasher = new vjrtsv();
            byte[] hash = hasher.fjqejm(Encoding.UTF8.GetBytes(identifier));

            // Guid(byte[]) needs exactly 16 bytes, which fjqejm always returns.
            var guid = new Guid(hash);

            // The suffix is added only when the identifier contains the marker constant. Otherwise
            // the second format argument is empty.
            return string.Format(VJRT_UNYIYG.vjrt_raw_624, guid, identifier.Contains(VJRT_UNYIYG.vjrt_raw_625) ? VJRT_UNYIYG.vjrt_raw_626 : "");
        }

        /// <summary>
        /// Identifies first non-system assembly in execution stack trace
        /// </summary>
        /// <returns>The calling assembly, or null if none was found</returns>
        private static Assembly? FindCallingAssembly()
        {
            // Captures the current thread's frames, starting at this method. Library frames are
            // skipped below, so the first remaining frame wins.
            var stackTrace = new StackTrace();

            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                var frame = stackTrace.GetFrame(i);

                var method = frame.GetMethod();

                Type? declaringType = method.DeclaringType;
                // Some frames, such as dynamic methods, have no declaring type and cannot be
                // attributed to an assembly.
                if (declaringType == null)
                    continue;

                var assembly = declaringType.Assembly;

                string assemblyName = assembly.GetName().Name;
                string fullName = assembly.FullName ?? "";

                // Skips this library and the listed name prefixes. Only the first assembly that
                // fails every test is returned.
                if (assembly == typeof(vjrtsy).Assembly ||
                    fullName.StartsWith(VJRT_UNYIYG.vjrt_raw_627) ||
                    assemblyName == VJRT_UNYIYG.vjrt_raw_56 ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_57) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_58) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_59) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_60) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_61) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_63) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_64) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_65) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_66) ||
                    assemblyName.StartsWith(VJRT_UNYIYG.vjrt_raw_67)
                    )
                    continue;

                return assembly;
            }

            return null;
        }
    }
}
