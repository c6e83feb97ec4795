/*
 * Extracts a gzip-compressed embedded resource into a directory named from the assembly file
 * version, once per process, and then passes that directory to bpetgq. rrvxqf is the entry point:
 * under a lock it runs LoadNativeComponent, which builds the directory, writes the decompressed
 * resource there unless the file already exists, and calls bpetgq.sypvoc and then sypvnx with the
 * directory. A newly created directory may also get an inherited read rule for Everyone.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.IO.Compression;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using IronOcr;
    internal static class bpetgh
    {
        /// <summary>
        /// Volatile so the unlocked check in rrvxqf sees the write another thread made inside the
        /// lock.
        /// </summary>
        volatile static bool initialized = false;
        static readonly object initializeLock = new object();
        static Assembly CurrentAssembly
        {
            get
            {
                return typeof(bpetgh).Assembly;
            }
        }
        public static void rrvxqf()
        {
            if (initialized)
            {
                return;
            }
            lock (initializeLock)
            {
                // Checked again because another thread may have finished loading while this one
                // waited for the lock.
                if (initialized)
                {
                    return;
                }
                LoadNativeComponent();
                // Set only after loading returns, so if LoadNativeComponent throws the flag stays
                // false and the next call tries again.
                initialized = true;
            }
        }
        static string GetExtractionDirectory()
        {
            // Takes the first AssemblyFileVersionAttribute; the index throws if the assembly has
            // none.
            var versionAttribute = (AssemblyFileVersionAttribute)CurrentAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0];
            var directory = Path.Combine(bpetgg.ixhdjx, bpeuss.vskuhw("", 57641) + versionAttribute.Version);
            // The read rule is added only to a directory created here, never to one that already
            // exists.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
                GrantReadAccess(directory);
            }
            return directory;
        }
        static void LoadNativeComponent()
        {
            string directory = default(string);
            string fileName = bpeuss.vskuhw("", 62112) + bpetgx.swmpwh;
            directory = GetExtractionDirectory();
            ExtractResource(Path.Combine(directory, fileName + bpeuss.vskuhw("", 58976)));
            bpetgq.sypvoc(directory);
            bpetgq.sypvnx(bpetpb.akyfew, directory);
        }
        static void GrantReadAccess(string directory)
        {
            // Returns without changes unless both bpetgg flags are true.
            if (!bpetgg.ixhdjy || !bpetgg.ixhdjz)
            {
                return;
            }
            var directoryInfo = new DirectoryInfo(directory);
            var security = directoryInfo.GetAccessControl();
            var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            // These flags make the rule reach files and subdirectories created later inside the
            // directory.
            var inheritance = InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit;
            security.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.Read | FileSystemRights.Synchronize | FileSystemRights.ReadAndExecute, inheritance, PropagationFlags.None, AccessControlType.Allow));
            directoryInfo.SetAccessControl(security);
        }
        static void ExtractResource(string path)
        {
            // An existing file is kept as it is and not compared with the resource.
            if (File.Exists(path))
            {
                return;
            }
            var resourceName = bpeuss.vskuhw("", 59565) + bpetgx.swmpwh + bpeuss.vskuhw("", 58184);
            using (var resourceStream = CurrentAssembly.GetManifestResourceStream(resourceName))
            using (var gzipStream = new GZipStream(resourceStream, CompressionMode.Decompress, false))
            using (var fileStream = File.Open(path, FileMode.CreateNew))
            {
                gzipStream.CopyTo(fileStream);
            }
        }
    }
}
