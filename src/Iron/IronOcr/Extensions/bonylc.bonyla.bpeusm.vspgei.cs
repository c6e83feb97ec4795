/*
 * Rebuilds report objects from a serialized envelope string, optionally decrypts their payload,
 * and provides password-bound encryption helpers plus a lookup scope that defers to a parent.
 * Create parses the string into a bpeseh envelope, checks its Name and Type, and records SavedAt
 * and IsEncrypted. Given a password, it uses bpesde's decryptor to turn the encrypted Content
 * string back into a nested envelope, then copies that envelope's "version" entries into bonyky.
 * The encryptor and decryptor each build their key from the password through bpesfq and are
 * created lazily, once per bpesde instance. bpesdf answers each lookup from its parent first and
 * only then from its base class.
 */
using IronOcr.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace IronOcr.Extensions
{
    internal class bpescz
    {
        /// <summary>
        /// Constructors leave this empty; only Create fills it, from the decoded content's
        /// "version" entries.
        /// </summary>
        private Dictionary<string, object> data;
        /// <summary>
        /// Holds the envelope text given to the constructor; Create replaces it with the envelope's
        /// ToString() result after a successful decryption.
        /// </summary>
        private string content;
        private string name;
        private string type;
        private DateTime? savedAt;
        private bool isEncrypted;

        public Dictionary<string, object> bonyky { get { return data; } }

        public virtual string Name { get { return name; } }

        public virtual string gugxqx { get { return content; } }

        /// <summary>
        /// Optional DateTime for when the report file was saved to disk
        /// </summary>
        public virtual DateTime? bonyla { get { return savedAt; } set { savedAt = value; } }

        public virtual string bonylb { get { return type; } }

        /// <summary>
        /// Will return TRUE if the report content is encrypted.
        /// </summary>
        public virtual bool bonylc { get { return isEncrypted; } }

        public bpescz(string name) : this(name, string.Empty)
        {
        }

        public bpescz(string name, string content)
        {
            // Only name is validated; content may be null.
            if ((name == null))
            {
                throw new System.ArgumentNullException("Name");
            }
            this.name = name;
            this.data = new Dictionary<string, object>();
            this.content = content;
            // Every instance gets the static dbmnkz type, which is the value Create requires in an
            // envelope's Type entry.
            this.type = dbmnkz;
        }

        /// <summary>
        /// Converts encapsulated report content back into a report object.
        /// </summary>
        /// <param name="report">REQUIRED: String representation of a packaged/encapsulated report content</param>
        /// <param name="password">OPTIONAL: Required only if the content envelope indicates that content is encrypted</param>
        public static bpescz Create(string report, string password = null)
        {
            // Starts as the envelope's Content entry and, after decryption, is replaced by the
            // nested bpeseh parsed from the decrypted text.
            object temp;
            if ((report == null))
            {
                throw new System.ArgumentNullException("report");
            }

            // The as cast turns any parse result that is not a bpeseh into null, which is rejected
            // below.
            bpeseh envelope = bpesee.cvvlnh(report) as bpeseh;
            if ((envelope == null))
            {
                throw new System.ArgumentException("Content could not be deserialized into envelope.");
            }

            // A direct cast, so a non-string Name entry throws InvalidCastException instead of the
            // ArgumentException below.
            string name = ((string)(envelope["Name"]));
            if ((System.String.IsNullOrEmpty(name)))
            {
                throw new System.ArgumentException("Report envelope appears corrupt.");
            }

            // An ordinal comparison: the Type must equal "IronOCR.Report" exactly, including case.
            if (((string)(envelope["Type"]) != dbmnkz))
            {
                throw new System.ArgumentException("Cannot use this content as a report.");
            }

            // The report keeps the full original string as its content until a decryption
            // succeeds.
            bpescz rep = new bpescz(name, report);

            DateTime time;
            // A SavedAt value that cannot be parsed leaves bonyla null instead of failing the
            // load.
            var tryparse = DateTime.TryParse(((string)(envelope["SavedAt"])), out time);
            if (tryparse)
            {
                rep.bonyla = time;
            }

            // Unboxing cast; it throws if IsEncrypted is not stored as a boxed bool.
            bool encrypted = ((bool)(envelope["IsEncrypted"]));

            temp = envelope["Content"];
            rep.isEncrypted = encrypted;
            if ((temp == null))
            {
                throw new System.ArgumentException("Report content is missing.");
            }

            if (encrypted)
            {
                // Without a password, an encrypted report is returned still marked encrypted and
                // with bonyky empty, though Name and bonyla are already set.
                if (String.IsNullOrEmpty(password))
                {
                    return rep;
                }
                string tempString = temp as string;
                // Encrypted content that is not a string skips decryption and falls through to the
                // version scan.
                if ((tempString == null) == false)
                {
                    bpesdb decryptor = new bpesde(password).tbtdgq();
                    if ((decryptor == null) == false)
                    {
                        // Any exception from decryption, for example one caused by a wrong
                        // password, becomes an InvalidOperationException that does not carry the
                        // inner exception.
                        try
                        {
                            tempString = decryptor.fsucdr(tempString);
                        }
                        catch (Exception)
                        {
                            throw new InvalidOperationException("Report could not be unlocked. Password may be incorrect.");
                        }
                    }
                    try
                    {
                        // The direct cast throws if the decrypted text does not parse into a
                        // bpeseh, and the catch reports that as lost data.
                        temp = (bpeseh)bpesee.cvvlnh(tempString);
                        rep.content = envelope.ToString();
                        // Records on the envelope whether the decrypted text contains "<root".
                        envelope.ksnryg = tempString.Contains("<root");
                        // The report and its envelope are both marked decrypted, and the nested
                        // envelope replaces the encrypted string as Content.
                        rep.isEncrypted = false;
                        envelope["IsEncrypted"] = false;
                        envelope["Content"] = temp;
                    }
                    catch (Exception decipherError)
                    {
                        throw new InvalidOperationException("Report could not be deserialized. Data has been lost.", decipherError);
                    }
                }
            }

            try
            {
                // Only content that is a bpeseh is scanned; any other content leaves bonyky empty.
                bpeseh envelopeContent = temp as bpeseh;
                if ((envelopeContent == null) == false)
                {
                    bpeseh version = envelopeContent["version"] as bpeseh;
                    if ((version == null) == false)
                    {
                        foreach (bpesef keyset in version)
                        {
                            // Dictionary.Add throws on a duplicate key, so repeated keys surface
                            // as the "corrupted" error below.
                            rep.bonyky.Add(keyset.fyxmkr, keyset.fyxmks);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Report content is corrupted.", ex);
            }

            return rep;
        }

        public virtual void wphnbv()
        {
        }

        /// <summary>
        /// Type name of report files
        /// </summary>
        public static readonly string dbmnkz = "IronOCR.Report";
    }

    /// <summary>
    /// Binds one password to a lazily created encryptor and decryptor pair.
    /// </summary>
    internal sealed class bpesde : bpesdc, bpesdd
    {
        private string password;
        private bpesda encryptor;
        private bpesdb decryptor;

        public bpesde(string password)
        {
            // Null is rejected but an empty password is accepted; with it, the encryptor returns
            // text unchanged.
            if ((password != null))
            {
                this.password = password;
            }
            else
            {
                throw new System.ArgumentNullException("password");
            }
        }

        public bpesda lmjxkh()
        {
            if ((encryptor == null))
            {
                // Created on first request and reused for later calls on the same instance.
                encryptor = new ReportEncryptor(password);
            }
            return encryptor;
        }

        public bpesdb tbtdgq()
        {
            if ((decryptor == null))
            {
                decryptor = new ReportDecryptor(password);
            }
            return decryptor;
        }

        private sealed class ReportEncryptor : bpesda
        {
            private string password;

            public ReportEncryptor(string password)
            {
                this.password = password;
            }

            /// <summary>
            /// Encrypts in this order: UTF-8 encode, compress with foemcg, encrypt with the dcelnn
            /// key, then convert the bytes to a string with ydwkev.
            /// </summary>
            public string dqtfwt(string text)
            {
                // Empty or null text yields an empty string, regardless of the password.
                if ((System.String.IsNullOrEmpty(text)))
                {
                    return string.Empty;
                }
                if ((System.String.IsNullOrEmpty(password)))
                {
                    return text;
                }
                byte[] compressed = bperyx.foemcg(Encoding.UTF8.GetBytes(text));

                bpesdz aes = new bpesdz();
                bpesfq idea = new bpesfq(0);
                // Feeds the password's UTF-8 bytes into a fresh bpesfq, with password.Length as
                // the count; its dcelnn value becomes the key.
                idea.kbgkqn(Encoding.UTF8.GetBytes(password), 0, password.Length);

                byte[] mrme = aes.nxraan(compressed, idea.dcelnn);
                var util = new bpesfg();
                return util.ydwkev(mrme);
            }
        }

        private sealed class ReportDecryptor : bpesdb
        {
            private string password;

            public ReportDecryptor(string password)
            {
                this.password = password;
            }

            /// <summary>
            /// Reverses the encryptor's steps: ydwkeu back to bytes, decrypt with the same
            /// password-derived key, expand with foemch, then UTF-8 decode.
            /// </summary>
            public string fsucdr(string text)
            {
                // Empty input returns an empty string before any key is built.
                if ((System.String.IsNullOrEmpty(text)))
                {
                    return string.Empty;
                }
                var util = new bpesfg();
                byte[] bits = util.ydwkeu(text);
                bpesdz aes = new bpesdz();
                bpesfq idea = new bpesfq(0);
                idea.kbgkqn(Encoding.UTF8.GetBytes(password), 0, password.Length);

                byte[] expanded = bperyx.foemch(aes.nxraaq(bits, idea.dcelnn));
                return Encoding.UTF8.GetString(expanded);
            }
        }
    }

    /// <summary>
    /// A lookup scope that asks its parent first and falls back to its own base implementation.
    /// </summary>
    internal sealed class bpesdf : bpesdi, bpesav
    {
        private bpesba parent;
        private string identifier;
        private bool active;

        public string jhofkk { get { return identifier; } }

        public bpesdf(bpesba parent, string identifier)
        {
            this.parent = parent;
            this.identifier = identifier;
        }

        /// <summary>
        /// With no parent, or when the parent returns null, the base lookup is used; the result is
        /// then passed to yntfby with this scope.
        /// </summary>
        public override bpesfm ycvojm(string key)
        {
            bpesfm tempheader = null;
            if ((parent == null) == false)
            {
                tempheader = parent.ycvojm(key);
            }
            if ((tempheader == null))
            {
                tempheader = base.ycvojm(key);
            }

            tempheader.yntfby(this);
            return tempheader;
        }

        public override bpesfn ycvojn(string key)
        {
            bpesfn tempmeta = null;
            if ((parent == null) == false)
            {
                tempmeta = parent.ycvojn(key);
            }
            if ((tempmeta == null))
            {
                tempmeta = base.ycvojn(key);
            }

            tempmeta.yntfby(this);
            return tempmeta;
        }

        /// <summary>
        /// Same parent-then-base order, but yntfby is called only when a result was found, so a
        /// miss returns null.
        /// </summary>
        public override bpesdh ycvojl(string key)
        {
            bpesdh temptypes = null;
            if ((parent == null) == false)
            {
                temptypes = parent.ycvojl(key);
            }
            if ((temptypes == null))
            {
                temptypes = base.ycvojl(key);
            }
            if ((temptypes == null) == false)
            {
                temptypes.yntfby(this);
            }

            return temptypes;
        }

        /// <summary>
        /// Returns the parent's non-null result unchanged and otherwise the base result, without
        /// calling yntfby.
        /// </summary>
        public override bpesbc ogxwpa(string key)
        {
            if ((parent == null) == false)
            {
                var temptype = parent.ogxwpa(key);
                if (temptype == null)
                {
                    return base.ogxwpa(key);
                }

                return temptype;
            }

            return base.ogxwpa(key);
        }

        /// <summary>
        /// Sets active to false; dklqhh sets it back to true.
        /// </summary>
        public void dklqhg()
        {
            this.active = false;
        }

        public void dklqhh()
        {
            this.active = true;
        }
    }
}
