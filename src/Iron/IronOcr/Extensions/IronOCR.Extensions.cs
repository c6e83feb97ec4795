/*
 * Turns a report string into an ExtensionManifest and supplies the password cipher and a named
 * provider wrapper that it and other code use. Create parses the report and checks its name and
 * format fields. It reads the timestamp, encryption flag and payload. When a password is given it
 * decrypts a string payload with PasswordCipherProvider's decryptor and parses it again. Finally
 * it copies the payload's entries into Properties. NamedProviderWrapper sends lookups to an inner
 * provider, falls back to its base class, stamps results with itself, and forwards log calls with
 * its name added unless it is suppressed.
 */
namespace IronOcr.Extensions
{
    internal class ExtensionManifest
    {
        /// <summary>
        /// Filled only by Create; the getter hands out the live dictionary, so callers can change
        /// it.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> properties;

        /// <summary>
        /// Holds the raw report text, or the re-serialized document once Create has decrypted a
        /// payload.
        /// </summary>
        private string source;

        private string name;

        private string format;

        private System.Nullable<System.DateTime> timestamp;

        private bool isEncrypted;

        public System.Collections.Generic.Dictionary<string, object> Properties
        {
            get
            {
                return this.properties;
            }
        }

        public virtual string Name
        {
            get
            {
                return this.name;
            }
        }

        public virtual string Source
        {
            get
            {
                return this.source;
            }
        }

        public virtual System.Nullable<System.DateTime> Timestamp
        {
            get
            {
                return this.timestamp;
            }
            set
            {
                this.timestamp = value;
            }
        }

        public virtual string Format
        {
            get
            {
                return this.format;
            }
        }

        public virtual bool IsEncrypted
        {
            get
            {
                return this.isEncrypted;
            }
        }

        /// <summary>
        /// Delegates with an empty source, so Source is never null on this path.
        /// </summary>
        public ExtensionManifest(string name) : 
                this(name, string.Empty)
        {
        }

        public ExtensionManifest(string name, string source)
        {
            // Only the name is checked; the two-argument constructor accepts a null source.
            if (name == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61981), iodiil.agynah(958)));
            }
            this.name = name;
            this.properties = new System.Collections.Generic.Dictionary<string, object>();
            // There is no setter, so every instance reports CurrentFormat; Create rejects reports
            // whose format field differs before it constructs one.
            this.format = CurrentFormat;
            this.source = source;
        }

        public static ExtensionManifest Create(string report, string password = null)
        {
            if (report == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 62849), iodiil.agynah(959)));
            }
            // Parse results that are not an iodcqg object are rejected with ArgumentException.
            iodcqg document = iodcqd.gqwklq(report) as iodcqg;
            if (document == null)
            {
                throw new System.ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 60572), iodiil.agynah(960)));
            }
            string manifestName = (string)document[ioddbf.ucsqxp(iodiio.agynar("", 58722), iodiil.agynah(961))];
            if (string.IsNullOrEmpty(manifestName))
            {
                throw new System.ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 60737), iodiil.agynah(962)));
            }
            // The format field must equal CurrentFormat exactly, so a report in another format
            // fails here before any manifest exists.
            if ((string)document[ioddbf.ucsqxp(iodiio.agynar("", 63621), iodiil.agynah(471))] != CurrentFormat)
            {
                throw new System.ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 62472), iodiil.agynah(963)));
            }
            ExtensionManifest manifest = new ExtensionManifest(manifestName, report);
            System.DateTime date;
            // Timestamp stays null when the field does not parse as a date; the string cast throws
            // if the stored value is not a string.
            if (System.DateTime.TryParse((string)document[ioddbf.ucsqxp(iodiio.agynar("", 59767), iodiil.agynah(964))], out date))
            {
                manifest.Timestamp = date;
            }
            // The unboxing cast throws if the value is null or is not a boxed bool.
            bool encrypted = (bool)document[ioddbf.ucsqxp(iodiio.agynar("", 60657), iodiil.agynah(965))];
            manifest.isEncrypted = encrypted;
            object payload = document[ioddbf.ucsqxp(iodiio.agynar("", 58107), iodiil.agynah(966))];
            if (payload == null)
            {
                throw new System.ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 59728), iodiil.agynah(967)));
            }
            if (encrypted)
            {
                // With no password an encrypted manifest comes back early: IsEncrypted stays set,
                // Properties stays empty and Source is the original report.
                if (string.IsNullOrEmpty(password))
                {
                    return manifest;
                }
                string text = payload as string;
                // A payload that is not a string skips decryption and falls through to the
                // property copy below.
                if (text != null)
                {
                    iodcpa decryptor = new PasswordCipherProvider(password).xrvgvf();
                    if (decryptor != null)
                    {
                        try
                        {
                            // Any decryption failure becomes an InvalidOperationException, and the
                            // original exception is not attached.
                            text = decryptor.fqdshd(text);
                        }
                        catch (System.Exception)
                        {
                            throw new System.InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61855), iodiil.agynah(968)));
                        }
                    }
                    try
                    {
                        // The cast throws if the decrypted text parses to something other than an
                        // object; the catch below wraps that failure.
                        payload = (iodcqg)iodcqd.gqwklq(text);
                        // Writes the decrypted payload and the new flag back into the document and
                        // mirrors the flag on the manifest, so Source then holds the decrypted
                        // form.
                        document[ioddbf.ucsqxp(iodiio.agynar("", 58107), iodiil.agynah(966))] = payload;
                        document[ioddbf.ucsqxp(iodiio.agynar("", 60657), iodiil.agynah(965))] = iodiil.agynah(1) != 0;
                        manifest.isEncrypted = iodiil.agynah(1) != 0;
                        // jxynsk is set according to whether the decrypted text contains a fixed
                        // marker string.
                        document.jxynsk = text.Contains(ioddbf.ucsqxp(iodiio.agynar("", 62706), iodiil.agynah(969)));
                        manifest.source = document.ToString();
                    }
                    catch (System.Exception ex)
                    {
                        throw new System.InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 60104), iodiil.agynah(970)), ex);
                    }
                }
            }
            // Properties are filled only when the payload is an iodcqg holding an iodcqg entries
            // member; otherwise the manifest keeps an empty dictionary.
            try
            {
                iodcqg content = payload as iodcqg;
                if (content != null)
                {
                    iodcqg entries = content[ioddbf.ucsqxp(iodiio.agynar("", 58295), iodiil.agynah(971))] as iodcqg;
                    if (entries != null)
                    {
                        System.Collections.Generic.IEnumerator<iodcqe> enumerator = entries.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                iodcqe entry = enumerator.Current;
                                // Dictionary.Add throws on a duplicate or null key, and the catch
                                // below turns that into an InvalidOperationException.
                                manifest.properties.Add(entry.ffhexs, entry.ffhext);
                            }
                        }
                        finally
                        {
                            // The manual enumerator with Dispose in finally behaves like a foreach
                            // loop.
                            if (enumerator != null)
                            {
                                enumerator.Dispose();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 58532), iodiil.agynah(972)), ex);
            }
            return manifest;
        }

        /// <summary>
        /// A virtual no-op that subclasses may override; Create never calls it.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// This is evaluated once when the type is initialized, and both the constructor and the
        /// format check in Create compare against it.
        /// </summary>
        public static readonly string CurrentFormat = ioddbf.ucsqxp(iodiio.agynar("", 59414), iodiil.agynah(973));
    }

    /// <summary>
    /// Holds one password and creates its encryptor and decryptor on first request, then returns
    /// the same cached instance on later calls.
    /// </summary>
    internal sealed class PasswordCipherProvider : iodcpb, iodcpc
    {
        private string password;

        private iodcoz encryptor;

        private iodcpa decryptor;

        public PasswordCipherProvider(string password)
        {
            // The password is rejected only when null; an empty string is accepted.
            if (password == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60979), iodiil.agynah(974)));
            }
            this.password = password;
        }

        public iodcoz xrvgve()
        {
            if (this.encryptor == null)
            {
                this.encryptor = new PasswordCipherProvider.Encryptor(this.password);
            }
            return this.encryptor;
        }

        public iodcpa xrvgvf()
        {
            if (this.decryptor == null)
            {
                this.decryptor = new PasswordCipherProvider.Decryptor(this.password);
            }
            return this.decryptor;
        }

        private sealed class Encryptor : iodcoz
        {
            private string password;

            public Encryptor(string password)
            {
                this.password = password;
            }

            /// <summary>
            /// An empty input gives an empty string, and an empty password returns the text
            /// unchanged. Otherwise the UTF-8 bytes pass through dxetlm, are enciphered by nkvfds
            /// with a key built from the password bytes, and are encoded back to text by nfwqar.
            /// </summary>
            public string wepldl(string text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(this.password))
                {
                    return text;
                }
                byte[] packed = iodckw.dxetlm(System.Text.Encoding.UTF8.GetBytes(text));
                iodcpy cipher = new iodcpy();
                // The key builder is fed the UTF-8 password bytes with the count set to
                // password.Length, and its rdokgt result serves as the cipher key.
                iodcrp keyBuilder = new iodcrp(iodiil.agynah(1));
                keyBuilder.xilppj(System.Text.Encoding.UTF8.GetBytes(this.password), iodiil.agynah(1), this.password.Length);
                byte[] encrypted = cipher.nkvfds(packed, keyBuilder.rdokgt);
                iodcrf encoder = new iodcrf();
                return encoder.nfwqar(encrypted);
            }
        }

        private sealed class Decryptor : iodcpa
        {
            private string password;

            public Decryptor(string password)
            {
                this.password = password;
            }

            /// <summary>
            /// Runs the encryptor's steps in reverse: nfwqaq decodes, nkvfdv deciphers, dxetln
            /// unpacks, and the bytes are read as UTF-8. Unlike the encryptor, it has no shortcut
            /// for an empty password.
            /// </summary>
            public string fqdshd(string text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                iodcrf decoder = new iodcrf();
                byte[] data = decoder.nfwqaq(text);
                iodcpy cipher = new iodcpy();
                iodcrp keyBuilder = new iodcrp(iodiil.agynah(1));
                keyBuilder.xilppj(System.Text.Encoding.UTF8.GetBytes(this.password), iodiil.agynah(1), this.password.Length);
                byte[] plain = iodckw.dxetln(cipher.nkvfdv(data, keyBuilder.rdokgt));
                return System.Text.Encoding.UTF8.GetString(plain);
            }
        }
    }

    internal sealed class NamedProviderWrapper : iodcph, iodcmu
    {
        private iodcmz inner;

        private string name;

        /// <summary>
        /// Starts false, so logging is active until xmpvks or xmpvkr changes it.
        /// </summary>
        private bool suppressed;

        public string kswdmd
        {
            get
            {
                return this.name;
            }
        }

        public NamedProviderWrapper(iodcmz inner, string name)
        {
            this.inner = inner;
            this.name = name;
        }

        /// <summary>
        /// Asks the inner provider first and uses the base lookup only when that gives null. The
        /// result is then stamped with this wrapper through vywbhm, with no null check before the
        /// call.
        /// </summary>
        public override iodcrl xmpvkw(string key)
        {
            iodcmz provider = this.inner;
            iodcrl result = provider != null ? provider.xmpvkw(key) : null;
            if (result == null)
            {
                result = base.xmpvkw(key);
            }
            result.vywbhm(this);
            return result;
        }

        public override iodcrm xmpvkx(string key)
        {
            iodcmz provider = this.inner;
            iodcrm result = provider != null ? provider.xmpvkx(key) : null;
            if (result == null)
            {
                result = base.xmpvkx(key);
            }
            result.vywbhm(this);
            return result;
        }

        /// <summary>
        /// Same fallback as the lookups above, but a null result is returned without being stamped.
        /// </summary>
        public override iodcpg xmpvku(string key)
        {
            iodcmz provider = this.inner;
            iodcpg result = provider != null ? provider.xmpvku(key) : null;
            if (result == null)
            {
                result = base.xmpvku(key);
            }
            if (result != null)
            {
                result.vywbhm(this);
            }
            return result;
        }

        /// <summary>
        /// Results here are returned as found and never stamped with the wrapper.
        /// </summary>
        public override iodcnb xmpvkv(string key)
        {
            iodcmz provider = this.inner;
            iodcnb result = provider != null ? provider.xmpvkv(key) : null;
            if (result != null)
            {
                return result;
            }
            return base.xmpvkv(key);
        }

        /// <summary>
        /// Sets suppressed from iodiil.agynah(0); xmpvks sets it from iodiil.agynah(1), and xtifby
        /// reads the flag.
        /// </summary>
        public void xmpvkr()
        {
            this.suppressed = iodiil.agynah(0) != 0;
        }

        public void xmpvks()
        {
            this.suppressed = iodiil.agynah(1) != 0;
        }

        /// <summary>
        /// Returns without effect when suppressed or when no iodcop target is registered; otherwise
        /// it forwards the level and a copy of args.
        /// </summary>
        public void xtifby(iodcmv level, params object[] args)
        {
            if (this.suppressed)
            {
                return;
            }
            iodcop target = (iodcop)iodcnh.ugvlvc.xkpdtw(typeof(iodcop));
            if (target == null)
            {
                return;
            }
            // Copying the args leaves the caller's array untouched; a null args array makes the
            // List constructor throw.
            System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>(args);
            // The wrapper's name is always added as the last argument so the receiving logger can
            // tell which provider logged.
            values.Add(kswdmd);
            ((iodcmu)target).xtifby(level, values.ToArray());
        }
    }
}
