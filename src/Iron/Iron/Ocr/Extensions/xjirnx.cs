/*
 * Produces identifying strings. ptdnop returns a DeviceId built from user name, OS version and
 * machine name, and ptdnoq returns the text of a new xjiros. ptdnor walks the call stack to the
 * first assembly outside this library, hashes its simple name with xjiroa into a Guid and formats
 * that with an optional suffix.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal static class xjirnx
    {
        public static string ptdnop()
        {
            try
            {
                return DeviceId.azs.AddUserName(
                    DeviceId.azs.AddOsVersion(
                        DeviceId.azs.AddMachineName(new DeviceId.azr())))
                    .ToString();
            }
            catch
            {
            }

            // Any failure while building the DeviceId yields an empty string instead of an
            // exception.
            return "";
        }

        public static string ptdnoq()
        {
            return new xjiros().ToString();
        }

        public static string ptdnor()
        {
            var assemblyName = GetCallerAssembly()?.GetName();
            return assemblyName != null ? GetCallerIdFromName(assemblyName.Name) : "";
        }

        private static string GetCallerIdFromName(string name)
        {
            var hasher = new xjiroa();
            var hashedName = hasher.aelcwf(
                System.Text.Encoding.UTF8.GetBytes(name));
            // new Guid(byte[]) throws ArgumentException unless it receives exactly 16 bytes.
            var hashedGuid = new System.Guid(hashedName);

            // Names containing the xjirwl marker get an extra suffix in the formatted id.
            var corName = name.Contains(xjirwl.pdciqh(46370))
                ? xjirwl.pdciqh(46375)
                : "";

            return string.Format(xjirwl.pdciqh(46413), hashedGuid, corName);

        }

        private static Assembly GetCallerAssembly()
        {
            var st = new System.Diagnostics.StackTrace();
            for (int i = xjirwm.pdciqk(0); i < st.FrameCount; i++)
            {
                var sf = st.GetFrame(i);
                var method = sf.GetMethod();
                // DeclaringType can be null, for example for dynamic methods, and such frames are
                // skipped.
                var type = method.DeclaringType;
                var assem = type?.Assembly;
                if (assem == null) continue;
                // Skipping this library and assemblies whose full name starts with the xjirwl
                // prefix leaves the first outside caller. The method returns null when there is
                // none.
                if (assem == typeof(xjirod).Assembly) continue;
                if (assem.FullName.StartsWith(xjirwl.pdciqh(46385))) continue;
                return assem;
            }
            return null;
        }
    }
}
