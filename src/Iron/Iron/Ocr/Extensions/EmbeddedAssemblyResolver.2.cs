/*
 * Loads assemblies on demand from one manifest resource of its own assembly, once Install has
 * hooked the current AppDomain's AssemblyResolve event. On each resolve request LoadAssembly takes
 * a shared lock and reads the resource's name-to-offset index if it has not been read yet. It then
 * finds a matching entry and loads the assembly stored at that entry's offset, caching the result.
 * The index table, the lock and the per-entry cache are static, so every resolve request shares
 * them. Any exception during lookup or loading yields null, which leaves the runtime's normal
 * failure to resolve in place.
 */
using System.Collections;
using System.Reflection;
using System.IO;

namespace Iron.Ocr.Extensions
{
    internal class EmbeddedAssemblyResolver
    {
        /// <summary>
        /// The lock object and the resource-name delegate must exist before Install or any resolve
        /// request runs, since both use them.
        /// </summary>
        static EmbeddedAssemblyResolver()
        {
            syncRoot = new object();
            resourceName = DecodeResourceName;
        }

        public static void Install()
        {
            // The unlocked check skips the lock once the handler is installed. The second check
            // under the lock keeps two racing callers from both subscribing the handler, which
            // would make it run twice per request.
            bool flag = installed == 0;
            if (flag)
            {
                System.Threading.Monitor.Enter(syncRoot);
                try
                {
                    bool flag2 = installed == 0;
                    if (flag2)
                    {
                        System.AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                        installed = 1;
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Builds the resource name by XOR-ing each character of a fixed string with 153 and with
        /// key, working from the last character to the first. The result depends on key, and
        /// LoadAssembly passes 125.
        /// </summary>
        public static string DecodeResourceName(int key)
        {
            char[] array = "\u0083´´\u009E·".ToCharArray();
            int i = array.Length;
            while (--i >= 0)
            {
                array[i] = (char)((int)array[i] ^ 153 ^ key);
            }

            return new string(array);
        }

        private static System.Reflection.Assembly OnAssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            return EmbeddedAssemblyResolver.LoadAssembly(args.Name);
        }

        private static System.Reflection.Assembly LoadAssembly(string assemblyName)
        {
            System.Threading.Monitor.Enter(syncRoot);
            System.Reflection.Assembly result;
            try
            {
                // The resource is looked up by name in the assembly that declares this class; if
                // it is absent, the method falls through and returns null.
                System.IO.Stream manifestResourceStream = typeof(EmbeddedAssemblyResolver).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName(125));
                bool flag = manifestResourceStream != null;
                if (flag)
                {
                    // The index is read only by the first request that finds the resource, and
                    // later requests reuse the static table. Offsets in the index are absolute, so
                    // the later Seek works wherever ReadIndex left the stream.
                    bool flag2 = entries == null;
                    if (flag2)
                    {
                        EmbeddedAssemblyResolver.ReadIndex(manifestResourceStream);
                    }

                    EmbeddedAssemblyResolver.Entry entry;
                    bool flag3 = EmbeddedAssemblyResolver.TryFindEntry(assemblyName, out entry);
                    if (flag3)
                    {
                        // The payload is loaded only once per entry; a repeat request for the same
                        // name returns the cached Assembly object.
                        bool flag4 = entry.Assembly == null;
                        if (flag4)
                        {
                            manifestResourceStream.Seek(entry.Offset, System.IO.SeekOrigin.Begin);
                            System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(manifestResourceStream);
                            // The stored length prefix is XOR-ed with a fixed constant to give the
                            // byte count of the payload that follows.
                            byte[] array = new byte[binaryReader.ReadInt32() ^ 220756127];
                            binaryReader.Read(array, 0, array.Length);
                            // The payload goes through ojvtzs.wdvczl, and the contents of the
                            // returned stream are the bytes handed to Assembly.Load.
                            array = ojvtzs.wdvczl(new System.IO.MemoryStream(array)).ToArray();
                            entry.Assembly = System.Reflection.Assembly.Load(array);
                        }

                        result = (System.Reflection.Assembly)entry.Assembly;
                        return result;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }

            // Reached when the resource is missing, no entry matches, or any step threw; returning
            // null lets the runtime report the assembly as unresolved.
            result = null;
            return result;
        }

        private static bool TryFindEntry(string assemblyName, out EmbeddedAssemblyResolver.Entry entry)
        {
            bool result = false;
            entry = null;
            bool flag = entries.ContainsKey(assemblyName);
            if (flag)
            {
                entry = (EmbeddedAssemblyResolver.Entry)entries[assemblyName];
                result = true;
            }
            else
            {
                string[] array = new System.Reflection.AssemblyName(assemblyName).FullName.Split(new char[] { ',' });
                System.Collections.IEnumerator enumerator = entries.Keys.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        string text = (string)enumerator.Current;
                        bool flag2 = string.Equals(text.Split(new char[] { ',' })[0], array[0], System.StringComparison.OrdinalIgnoreCase);
                        if (flag2)
                        {
                            result = true;
                            entry = (EmbeddedAssemblyResolver.Entry)entries[text];
                            break;
                        }
                    }
                }
                finally
                {
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The stream starts with an Int64 that, XOR-ed with a constant, gives the absolute
        /// position of the index. There an Int32 count is followed by that many records. Each
        /// record is a length-prefixed name, with every character XOR-ed with 3848, followed by an
        /// Int64 payload offset.
        /// </summary>
        private static void ReadIndex(System.IO.Stream stream)
        {
            System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
            long indexOffset = binaryReader.ReadInt64() ^ 238195162L;
            stream.Seek(indexOffset, System.IO.SeekOrigin.Begin);
            int num = binaryReader.ReadInt32();
            entries = new System.Collections.Hashtable();
            for (int i = 0; i < num; i++)
            {
                string text = binaryReader.ReadString();
                char[] array = new char[text.Length];
                for (int j = 0; j < array.Length; j++)
                {
                    array[j] = (char)((int)text[j] ^ 3848);
                }

                long offset = binaryReader.ReadInt64();
                // A repeated name overwrites the earlier record rather than throwing, so the last
                // one read wins.
                entries[new string(array)] = new EmbeddedAssemblyResolver.Entry(offset);
            }
        }

        public EmbeddedAssemblyResolver()
        {
        }

        private static object syncRoot;

        /// <summary>
        /// Zero until Install subscribes the handler, then one.
        /// </summary>
        private static int installed;

        /// <summary>
        /// Maps decoded assembly names to Entry records; it stays null until the first resolve
        /// request that finds the resource reads the index.
        /// </summary>
        private static System.Collections.Hashtable entries;

        private static EmbeddedAssemblyResolver.ResourceNameProvider resourceName;

        /// <summary>
        /// Offset is the absolute stream position of the length-prefixed payload. Assembly stays
        /// null until the first successful load and then holds the loaded assembly.
        /// </summary>
        private class Entry
        {
            public Entry(long offset)
            {
                Offset = offset;
            }

            public long Offset;

            public object Assembly;
        }

        private delegate string ResourceNameProvider(int key);
    }
}
