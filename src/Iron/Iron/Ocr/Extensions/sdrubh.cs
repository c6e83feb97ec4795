/*
 * Builds identifying strings for the running device and for the assembly that called into this
 * code. myimkx combines machine name, OS version and user name. myimky uses the text of an sdruco
 * instance. myimkz walks the stack to the first foreign assembly and turns its name, token and
 * GUID into a hashed Guid string.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal static class sdrubh
    {
        public static string myimkx()
        {
            try
            {
                // Any exception while gathering the parts is swallowed, and the method returns an
                // empty string instead.
                var dv = DeviceId.axl.AddUserName(DeviceId.axl.AddOsVersion(DeviceId.axl.AddMachineName(new DeviceId.axk())));
                return dv.ToString();
            }
            catch
            {
            }

            return "";
        }

        public static string myimky()
        {
            var di = new sdruco();
            return di.ToString();
        }

        public static string myimkz()
        {
            var assembly = FindCallingAssembly();
            if (assembly is object)
                return ToAssemblyGuid(BuildAssemblyInfo(assembly));
            // Empty when every frame belongs to the sdrubo assembly or has the excluded name
            // prefix.
            return "";
        }

        private static string BuildAssemblyInfo(Assembly assembly)
        {
            var aname = assembly.GetName();
            var info = new StringBuilder();
            info.Append(aname.Name);
            var abytes = aname.GetPublicKeyToken();
            if (abytes is object && abytes.Length > 0)
            {
                info.Append(sdruhm.aaxlid(34594));
                // The public key token bytes, written as hex with separators removed, are appended
                // only for strongly named assemblies.
                info.Append(BitConverter.ToString(abytes).Replace(sdruhm.aaxlid(34617), ""));
            }

            var guidAttr = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
            if (guidAttr is object)
            {
                info.Append(sdruhm.aaxlid(34594));
                info.Append(guidAttr.Value);
            }

            return info.ToString();
        }

        private static string ToAssemblyGuid(string info)
        {
            var md = new sdrubl();
            // new Guid(byte[]) throws unless lpoyhm returns exactly sixteen bytes.
            var bytes = md.lpoyhm(Encoding.UTF8.GetBytes(info));
            var guid = new Guid(bytes);
            return string.Format(sdruhm.aaxlid(34615), guid, info.Contains(sdruhm.aaxlid(32972)) ? sdruhm.aaxlid(32960) : "");
        }

        private static Assembly FindCallingAssembly()
        {
            var st = new StackTrace();
            for (int i = sdruhn.aaxlig(0); i < st.FrameCount; i += sdruhn.aaxlig(1))
            {
                var sf = st.GetFrame(i);
                var mb = sf.GetMethod();
                var dt = mb.DeclaringType;
                // Skips frames without a declaring type, frames in this library's own assembly,
                // and frames whose assembly name starts with the excluded prefix; the first
                // remaining frame's assembly wins.
                if (dt is object && dt.Assembly != typeof(sdrubo).Assembly && !dt.Assembly.FullName.StartsWith(sdruhm.aaxlid(32987)))
                    return dt.Assembly;
            }

            return null;
        }
    }
}
