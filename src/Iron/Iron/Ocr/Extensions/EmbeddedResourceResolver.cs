/*
 * Answers AppDomain.ResourceResolve requests by pointing the runtime at one assembly carried
 * inside a manifest resource. On the first request, Resolve reads a list of resource names from
 * that resource, followed by the assembly bytes, and loads the assembly. From then on it returns
 * that assembly for any requested name found in the list, compared case-insensitively; other names
 * get null.
 */
using System;
using System.Reflection;
using System.IO;
namespace Iron.Ocr.Extensions
{
    internal class EmbeddedResourceResolver
    {
        private static Assembly assembly;
        private static object syncRoot;
        private static int registered;
        private static string[] resourceNames;
        private static NameDecoder nameDecoder;

        static EmbeddedResourceResolver()
        {
            syncRoot = new object();
            nameDecoder = new NameDecoder(DecodeName);
        }

        /// <summary>
        /// Attaches the handler at most once, using a double-checked lock on syncRoot.
        /// </summary>
        public static void Register()
        {
            if (registered == 0)
            {
                lock (syncRoot)
                {
                    if (registered == 0)
                    {
                        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(OnResourceResolve);
                        registered = 1;
                    }
                }
            }
        }

        public static string DecodeName(int key)
        {
            char[] chars = "\u0099\u0081¥¨".ToCharArray();
            int i = chars.Length;
            while (--i >= 0)
                chars[i] = (char)(chars[i] ^ 133 ^ key);
            return new string(chars);
        }

        public static Assembly OnResourceResolve(object sender, ResolveEventArgs args) => Resolve(args.Name);

        private static Assembly Resolve(string name)
        {
            // The outer check skips the lock once the list is known, and the inner check stops a
            // second thread from reading the resource again. If the resource is absent, the list
            // stays null and the next request retries; exceptions are swallowed.
            if (resourceNames == null)
            {
                lock (syncRoot)
                {
                    try
                    {
                        if (resourceNames == null)
                        {
                            Stream stream = typeof(EmbeddedResourceResolver).Assembly.GetManifestResourceStream(nameDecoder(106));
                            if (stream != null)
                                assembly = LoadAssembly(stream);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (resourceNames != null)
            {
                string[] names = resourceNames;
                for (int i = 0; i < names.Length; i++)
                {
                    if (string.Equals(name, names[i], StringComparison.OrdinalIgnoreCase))
                        return assembly;
                }
            }
            return null;
        }

        private static Assembly LoadAssembly(Stream stream)
        {
            BinaryReader reader = new BinaryReader(lnabea.icigph(stream));
            // The count and byte length are XORed with fixed masks, and each name's chars with
            // 3647.
            int count = reader.ReadInt32() ^ 1304316798;
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                string encoded = reader.ReadString();
                char[] chars = new char[encoded.Length];
                for (int j = 0; j < chars.Length; j++)
                    chars[j] = (char)(encoded[j] ^ 3647);
                names[i] = new string(chars);
            }
            // The name list is published before the assembly bytes are read. So if Assembly.Load
            // throws, later requests still match names but return a null assembly.
            resourceNames = names;
            int size = reader.ReadInt32() ^ 453389916;
            byte[] data = new byte[size];
            reader.Read(data, 0, size);
            return Assembly.Load(data);
        }

        private delegate string NameDecoder(int key);
    }
}
