/*
 * Extracts embedded assets once per process into a per-version folder under the configured temp
 * path. EnsureExtracted guards the one-time work with a volatile flag and a lock. GetAssetsFolder
 * creates the target folder and, when the settings allow, opens it to everyone for reading.
 * ExtractResource decompresses a gzip resource into a file unless that file already exists.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Security.AccessControl;
    using System.Security.Principal;

    internal static partial class AssetExtractor
    {
        private static volatile bool extracted;

        private static readonly object extractLock = new object();

        private static Assembly ThisAssembly => typeof(AssetExtractor).Assembly;

        public static void EnsureExtracted()
        {
            // The fast path reads the volatile flag without locking. The check inside the lock
            // stops a thread that waited on the lock from repeating the work.
            if (extracted)
            {
                return;
            }

            lock (extractLock)
            {
                if (extracted)
                {
                    return;
                }

                uburer();

                // Assigned only after uburer returns, so if uburer throws, the flag keeps its old
                // value and a later call tries again.
                extracted = tlqbmv.cxgscu(0) != 0;
            }
        }

        /// <returns></returns>
        private static string GetAssetsFolder()
        {
            AssemblyFileVersionAttribute
                version = (AssemblyFileVersionAttribute)ThisAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), tlqbmv.cxgscu(1) != 0)[tlqbmv.cxgscu(1)];

            // The folder name includes the assembly file version, so each version extracts into
            // its own folder.
            string
                         output = Path.Combine(AssetSettings.TempFolderPath, string.Concat(tlqbmy.cxgscu("", 60153), version.Version));
            if (!Directory.Exists(output))
            {
                Directory.CreateDirectory(output);
                // Permissions are changed only when the folder is created here. An existing folder
                // keeps its current access rules.
                GrantEveryoneReadAccess(output);
            }

            return output;
        }

        /// <param name="directory"></param>
        private static void GrantEveryoneReadAccess(string directory)
        {
            // Applies only when GrantReadAccess is on and the temp folder is the system default.
            if (!AssetSettings.GrantReadAccess || !AssetSettings.IsDefaultTempFolder) return;
            var dir = new DirectoryInfo(directory);
            var security = dir.GetAccessControl();
            var account = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var inheritanceFlags = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
            // Allows the Everyone group read, list and execute rights, inherited by subfolders and
            // files. NoPropagateInherit limits that inheritance to direct children.
            security.AddAccessRule(
                new FileSystemAccessRule(
                    account, FileSystemRights.Read
                        | FileSystemRights.Synchronize
                        | FileSystemRights.ListDirectory
                        | FileSystemRights.ReadAndExecute,
                    inheritanceFlags, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dir.SetAccessControl(security);
        }

        /// <param name="outputFile"></param>    
        private static void ExtractResource(string outputFile)
        {
            // An existing output file is left as it is and is not extracted again.
            if (File.Exists(outputFile)) { return; }
            string resource = tlqbmy.cxgscu("", 58368) + tlqabd.chncsp + tlqbmy.cxgscu("", 61173);
            using Stream stream = ThisAssembly.GetManifestResourceStream(resource);
            using var src = new GZipStream(stream, CompressionMode.Decompress, tlqbmv.cxgscu(1) != 0);
            using var dest = File.Open(outputFile, (FileMode)tlqbmv.cxgscu(0));
            src.CopyTo(dest);
        }
    }
}
