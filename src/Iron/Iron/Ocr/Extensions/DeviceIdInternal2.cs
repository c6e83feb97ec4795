using DeviceId;
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Machine and project ID helpers.
    /// </summary>
    internal static class DeviceIdInternal2
    {
        /// <summary>
        /// Get machine ID.
        /// </summary>
        /// <returns></returns>
        public static string GetMachineId()
        {
            try
            {
                // The ID changes if the machine name, OS version or user name changes.
                return new DeviceId.DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .ToString();
            }
            catch
            {

            }

            // Any failure while building the ID yields an empty string instead of an exception.
            return "";
        }

        /// <summary>
        /// Get project ID.
        /// </summary>
        /// <returns></returns>
        public static string GetProjectId()
        {
            // Get extension's name
            var assembly = GetSpecificAssembly();

            var projectName = assembly?.GetName();

            if (projectName is not null)
                return GetProjectIdInternal(projectName.Name);

            // Returned when no qualifying caller assembly is found on the stack.
            return "";
        }

        /// <summary>
        /// Builds a project ID from a hash of the project name.
        /// </summary>
        /// <param name="projectName"></param>
        private static string GetProjectIdInternal(string projectName)
        {
            var v3 = new Hasher();

            var buffer2 = v3.ComputeHash(Encoding.UTF8.GetBytes(projectName));

            // The Guid constructor requires exactly 16 bytes and throws on any other length.
            var uuid = new Guid(buffer2);

            // Names containing "Internal" get a trailing "z" after the GUID text.
            return string.Format("{0}{1}", uuid, (projectName.Contains("Internal")) ? "z" : "");
        }


        /// <summary>
        /// Get the assembly associated with the project.
        /// </summary>
        /// <returns></returns>
        private static Assembly GetSpecificAssembly()
        {
            var stackTrace = new StackTrace();

            // Frames are scanned from the innermost outward. The first assembly that is neither
            // GlobalMonitor's own nor named "System.*" is taken as the project.
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                var stackFrame = stackTrace.GetFrame(i);

                var callingMethod = stackFrame.GetMethod();

                var callingType = callingMethod.DeclaringType;

                // Some frames have no declaring type and are skipped.
                if (callingType == null)
                    continue;

                var callingAssembly = callingType.Assembly;

                if (callingAssembly != typeof(GlobalMonitor).Assembly
                    && !callingAssembly.FullName.StartsWith("System."))
                    return callingAssembly;
            }

            return null;
        }
    }
}
