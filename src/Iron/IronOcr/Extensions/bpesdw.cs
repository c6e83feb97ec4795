/*
 * Parses a text block into a list of bpesfs entries plus a trailing signature. skypwz strips
 * control characters and picks or reuses a bpesfi encoding to turn the text into bytes. It
 * optionally runs bpesem.vcgfmh over everything after a key prefix of bpavxm bytes, then reads
 * numbered records with bpesgk. Record types 1, 14 and 9 start a new entry and the other types
 * fill in the entry started last; a type-0 record or the type-9 record ends the list. The bytes
 * between the prefix and the signature become bpavxj, the signature becomes bpavxi, and a
 * validator named by record 13 is exposed as bpavxh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IronOcr.Extensions {
    internal sealed class bpesdw : bpesas {
        /// <summary>
        /// Optional; when null, properties, components and validators are built directly or not
        /// found, and custom constraints need it to be set.
        /// </summary>
        private bpesba factory;
        /// <summary>
        /// Decides how text becomes bytes; when null, the first parse detects an encoding and
        /// stores it here for every later parse.
        /// </summary>
        private bpesfi encoding;
        private bpesbc validator;
        /// <summary>
        /// Replaced as a whole by a successful parse, never appended to.
        /// </summary>
        private List<bpesfs> entries;
        /// <summary>
        /// Decoded bytes from the end of the key prefix up to the start of the signature, as filled
        /// by ReadEntries.
        /// </summary>
        private byte[] signedData;
        private byte[] signature;
        /// <summary>
        /// Number of leading decoded bytes used as the key; parsing starts after them.
        /// </summary>
        private int prefixLength;
        public bpesbc bpavxh { get { return validator; } }
        public byte[] bpavxi { get { return signature; } }
        public byte[] bpavxj { get { return signedData; } }
        public byte[] bpavxk { get { return signature; } }
        /// <summary>
        /// True only when a signature was read and it has at least one byte.
        /// </summary>
        public bool bpavxl { get { return signature != null && signature.Length != 0; } }
        /// <summary>
        /// Must be set before skypwz, because it decides both the key length and where record
        /// reading begins.
        /// </summary>
        public int bpavxm { get { return prefixLength; } set { prefixLength = value; } }
        public IList<bpesfs> bpavxn { get { return entries; } }
        IEnumerable<bpesfs> bpesas.wjusri { get { return bpavxn; } }

        /// <summary>
        /// Passes a null encoding, so the encoding is detected from the text on the first parse.
        /// </summary>
        public bpesdw(bpesba factory)
            : this(factory, null) {
        }

        public bpesdw(bpesba factory, bpesfi encoding)
            : base() {
            // Set through the property, so the default prefix length is bpesds.nricuy.
            bpavxm = bpesds.nricuy;
            this.entries = new List<bpesfs>();
            this.factory = factory;
            this.encoding = encoding;
        }

        /// <summary>
        /// Parses text and replaces the entries only on success.
        /// </summary>
        public void skypwz(string text) {
            if (text == null)
                throw new ArgumentNullException("XamplButch");

            // Parsing into a fresh list means a failing parse leaves the previously parsed entries
            // untouched.
            List<bpesfs> parsed = new List<bpesfs>();

            try {
                Parse(parsed, text);
                entries = parsed;
            } catch (Exception ex) {
                // bperyt errors are rethrown as they are; any other exception is wrapped by
                // bpesfl.gjmrlw.rggtbm, so callers only see that family of errors.
                if (ex is bperyt)
                    throw;

                throw bpesfl.gjmrlw.rggtbm(ex);
            }
        }

        /// <summary>
        /// Normalizing must come first, because it may also choose the encoding that ReadEntries
        /// uses.
        /// </summary>
        private void Parse(List<bpesfs> target, string text) {
            var normalized = Normalize(text);
            ReadEntries(target, normalized);
        }

        /// <summary>
        /// Builds a copy without newlines or other control characters such as tabs and carriage
        /// returns, and picks an encoding if none is set yet.
        /// </summary>
        private string Normalize(string text) {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < text.Length; ++i) {
                var ch = text[i];
                if (ch == '\n')
                    continue;

                if (!char.IsControl(ch))
                    builder.Append(ch);
            }

            var cleaned = builder.ToString();
            if (encoding == null) {
                // The bpesfg check looks at the cleaned text, while the bpesff check looks at the
                // original text; text neither accepts is rejected.
                if (bpesfg.cvjcwz(cleaned)) {
                    this.encoding = new bpesfg();
                } else if (bpesff.cffufg(text)) {
                    this.encoding = new bpesff();
                } else {
                    throw new bperyt(bpesfx.rxtbky);
                }
            }

            // An encoding that reports it handles newlines gets the original text with its control
            // characters kept; any other encoding gets the cleaned copy.
            if (encoding.ydwkew('\n')) {
                return text;
            } else {
                return cleaned;
            }
        }

        /// <summary>
        /// Decodes the bytes, unmasks them, reads records until type 0 or type 9, then reads the
        /// signature and keeps the bytes in front of it.
        /// </summary>
        private void ReadEntries(IList<bpesfs> target, string text) {
            byte[] data = encoding.ydwkeu(text);
            // The data must be longer than the key prefix; data exactly as long as the prefix is
            // rejected, because no records would follow it.
            if (data.Length <= bpavxm)
                throw new bperyt(bpesfx.rxtbky);

            // Example: with a prefix of 4, bytes 0 to 3 are the key and vcgfmh is applied to the
            // remaining data.Length - 4 bytes starting at offset 4.
            if (bpavxm > 0) {
                byte[] key = new byte[bpavxm];
                Array.Copy(data, key, bpavxm);
                bpesem.vcgfmh(data, key, bpavxm, data.Length - bpavxm);
            }

            using (bpesgk reader = new bpesgk(new MemoryStream(data))) {
                // Skips the key prefix so the first record type is read right after it.
                reader.hbikoc(bpavxm);

                // A placeholder entry, so records that come before any start record still have an
                // entry to fill; it is added to the list on the first such record.
                bpesds entry = new bpesds(text);
                bool pending = true;
                // Each record begins with its type, read through hbikoa using bpeusp.vskuhm(5);
                // the body layout depends on that type.
                int recordType = (int)reader.hbikoa(bpeusp.vskuhm(5));
                while (recordType != 0) {
                    bool last = false;
                    switch (recordType) {
                        case 1:
                            entry = new bpesds(text);
                            pending = true;
                            ReadEntry(entry, reader);
                            break;

                        case 14:
                            entry = new bpesds(text);
                            pending = true;
                            ReadExtendedEntry(entry, reader);
                            break;

                        case 9:
                            entry = new bpesds(text);
                            pending = true;
                            ReadCompactEntry(entry, reader);
                            // A type-9 entry is final: the loop stops after it without reading
                            // another record type, and the signature follows directly.
                            last = true;
                            break;

                        case 2:
                            ReadProduct(entry, reader);
                            break;

                        case 12:
                            ReadProductParts(entry, reader);
                            break;

                        case 3:
                            ReadOwner(entry, reader);
                            break;

                        case 4:
                            ReadIssuer(entry, reader);
                            break;

                        case 5:
                            ReadTag(entry, reader);
                            break;

                        case 6:
                            ReadProperty(entry, reader);
                            break;

                        case 7:
                            ReadComponent(entry, reader);
                            break;

                        case 8:
                            ReadConstraint(entry, reader);
                            break;

                        case 10:
                            ReadExtendedOwner(entry, reader);
                            break;

                        case 11:
                            ReadAlternateConstraint(entry, reader);
                            break;

                        case 13:
                            ReadValidator(entry, reader);
                            break;

                        // Any unknown record type stops the parse, since its body length cannot be
                        // known.
                        default:
                            throw new bperyt(bpesfx.rxtbky);
                    }

                    // An entry is added right after its start record and not again, so later
                    // records of that entry are applied through the same entry variable after it
                    // is in the list.
                    if (pending) {
                        target.Add(entry);
                        pending = false;
                    }

                    if (last)
                        break;

                    recordType = (int)reader.hbikoa(bpeusp.vskuhm(5));
                }

                // ReadSignature returns the stream position where the signature begins. Example:
                // prefix 4 and signature position 100 give 96 signed bytes, data[4] to data[99].
                int length = ReadSignature(entry, reader) - bpavxm;
                signedData = new byte[length];
                Array.Copy(data, bpavxm, signedData, 0, length);
            }
        }

        /// <summary>
        /// Each entry reader reads a flags value first, and each set bit means the matching field
        /// follows, in bit order; the writer must use the same order.
        /// </summary>
        private void ReadEntry(bpesds entry, bpesgk reader)
        {
            var flags = (int)reader.hbikoa(bpeusp.vskuhm(5));

            if (IsBitSet(flags, 0))
                entry.whnber = reader.hbikog();

            if (IsBitSet(flags, 1))
                entry.whnbet = reader.hbikoi();

            if (IsBitSet(flags, 2))
                entry.whnbeu = reader.hbikoi();

            if (IsBitSet(flags, 3))
                entry.whnbes = reader.hbikog();
        }

        private void ReadExtendedEntry(bpesds entry, bpesgk reader)
        {
            // Same fields as ReadEntry plus whnbev at bit 4; the flags value is read with
            // bpeusp.vskuhm(17) instead of 5.
            var flags = (int)reader.hbikoa(bpeusp.vskuhm(17));

            if (IsBitSet(flags, 0))
                entry.whnber = reader.hbikog();

            if (IsBitSet(flags, 1))
                entry.whnbet = reader.hbikoi();

            if (IsBitSet(flags, 2))
                entry.whnbeu = reader.hbikoi();

            if (IsBitSet(flags, 3))
                entry.whnbes = reader.hbikog();

            if (IsBitSet(flags, 4))
                entry.whnbev = reader.hbikoi();
        }

        private void ReadCompactEntry(bpesds entry, bpesgk reader)
        {
            var flags = (int)reader.hbikoa(bpeusp.vskuhm(5));

            // Here whnber is stored as the text form of a value from hbikoj, and whnbeu comes from
            // hbikoh instead of hbikoi.
            if (IsBitSet(flags, 0))
                entry.whnber = reader.hbikoj().ToString();

            if (IsBitSet(flags, 1))
                entry.whnbeu = reader.hbikoh();

            // Bit 2 carries an optional count limit; the bpesdm is added to the entry's
            // constraints only when that bit is set.
            var limit = new bpesdm();
            bool hasLimit = IsBitSet(flags, 2);
            if (hasLimit)
                limit.wodkaq = (int)reader.hbikoj();

            if (hasLimit)
                entry.whnbfc.Add(limit);

            if (IsBitSet(flags, 3))
                entry.whnbes = reader.hbikog();
        }

        /// <summary>
        /// All four strings are always read, in this order: name, version, ovlvxa, then ovlvxc,
        /// because constructor arguments are evaluated before the initializer.
        /// </summary>
        private void ReadProduct(bpesds entry, bpesgk reader)
        {
            string name = reader.hbikog();
            string version = reader.hbikog();
            string product = new bpesgb(name, version) {
                ovlvxa = reader.hbikog(),
                ovlvxc = reader.hbikog()
            }.ToString();

            // Products whose text form is empty are dropped after their bytes have been read.
            if (!string.IsNullOrEmpty(product))
                entry.whnbey.Add(product);
        }

        /// <summary>
        /// The name is always present. Example: flags 5 (binary 101) reads ovlvxb and then ovlvxc,
        /// and leaves ovlvxa unset.
        /// </summary>
        private void ReadProductParts(bpesds entry, bpesgk reader)
        {
            var flags = (int)reader.hbikoa(bpeusp.vskuhm(4));
            bpesgb product = new bpesgb(reader.hbikog());

            if (IsBitSet(flags, 0))
                product.ovlvxb = reader.hbikog();

            if (IsBitSet(flags, 1))
                product.ovlvxa = reader.hbikog();

            if (IsBitSet(flags, 2))
                product.ovlvxc = reader.hbikog();

            string text = product.ToString();
            if (!string.IsNullOrEmpty(text))
                entry.whnbey.Add(text);
        }

        /// <summary>
        /// Each owner record replaces entry.whnbew, so the last owner record of an entry wins.
        /// </summary>
        private void ReadOwner(bpesds entry, bpesgk reader)
        {
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(5));
            var owner = new bpesfu();

            if (IsBitSet(flags, 0))
                owner.ptjyok = reader.hbikog();

            if (IsBitSet(flags, 1))
                owner.Name = reader.hbikog();

            if (IsBitSet(flags, 2))
                owner.ptjyon = reader.hbikog();

            if (IsBitSet(flags, 3))
                owner.ptjyol = reader.hbikog();

            entry.whnbew = owner;
        }

        /// <summary>
        /// Like ReadOwner with two more fields, ptjyom and ptjyoo; ptjyoo is read as bytes through
        /// hbikok, not as a string.
        /// </summary>
        private void ReadExtendedOwner(bpesds entry, bpesgk reader)
        {
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(1));
            var owner = new bpesfu();

            if (IsBitSet(flags, 0))
                owner.ptjyok = reader.hbikog();

            if (IsBitSet(flags, 1))
                owner.Name = reader.hbikog();

            if (IsBitSet(flags, 2))
                owner.ptjyon = reader.hbikog();

            if (IsBitSet(flags, 3))
                owner.ptjyol = reader.hbikog();

            if (IsBitSet(flags, 4))
                owner.ptjyom = reader.hbikog();

            if (IsBitSet(flags, 5))
                owner.ptjyoo = reader.hbikok();

            entry.whnbew = owner;
        }

        /// <summary>
        /// Each issuer record replaces entry.whnbex, so the last issuer record of an entry wins.
        /// </summary>
        private void ReadIssuer(bpesds entry, bpesgk reader)
        {
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(1));
            var issuer = new bpesfy();

            if (IsBitSet(flags, 0))
                issuer.tlsegy = reader.hbikog();

            if (IsBitSet(flags, 1))
                issuer.Name = reader.hbikog();

            if (IsBitSet(flags, 2))
                issuer.tlsegz = reader.hbikog();

            if (IsBitSet(flags, 3))
                issuer.tlseha = reader.hbikog();

            if (IsBitSet(flags, 4))
                issuer.tlsehb = reader.hbikog();

            if (IsBitSet(flags, 5))
                issuer.tlsehc = reader.hbikog();

            entry.whnbex = issuer;
        }

        /// <summary>
        /// Empty tags are read but not stored.
        /// </summary>
        private void ReadTag(bpesds entry, bpesgk reader)
        {
            var tag = reader.hbikog();

            if (!String.IsNullOrEmpty(tag))
                entry.whnbez.Add(tag);
        }

        /// <summary>
        /// Name and description are optional, but the value bytes are always present and are
        /// decoded as UTF-8.
        /// </summary>
        private void ReadProperty(bpesds entry, bpesgk reader)
        {
            var flags = (int)reader.hbikoa(bpeusp.vskuhm(3));
            string description = null;
            if (IsBitSet(flags, 0))
                description = reader.hbikog();

            // A missing name becomes an empty string, while a missing description stays null.
            String name = String.Empty;
            if (IsBitSet(flags, 1))
                name = reader.hbikog();

            byte[] raw = reader.hbikok();
            String value = Encoding.UTF8.GetString(raw, 0, raw.Length);

            // The factory, when given, creates the property object; otherwise a plain bpesfn is
            // made.
            bpesfn property = factory != null ? factory.ycvojn(name) : new bpesfn(name);

            property.vbldoe = value;

            property.xcwdmq = description;

            entry.whnbfb.Add(property);
        }

        private void ReadComponent(bpesds entry, bpesgk reader)
        {
            // Flags are read before the name, but the name is always present and the flagged
            // fields follow it.
            var flags = (int)reader.hbikoa(bpeusp.vskuhm(6));
            var name = reader.hbikog();

            bpesfm component = factory != null ? factory.ycvojm(name) : new bpesfm(name);

            if (IsBitSet(flags, 0))
                component.xcwdmq = reader.hbikog();

            if (IsBitSet(flags, 1))
                component.xcwdmr = reader.hbikoi();

            if (IsBitSet(flags, 2))
                component.waruak = reader.hbikog();

            if (IsBitSet(flags, 3))
                component.waruam = reader.hbikok();

            if (IsBitSet(flags, 4))
                component.warual = reader.hbikok();

            entry.whnbfa.Add(component);
        }

        /// <summary>
        /// Kinds 1 to 7 select a constraint reader; any other kind reads nothing more and adds
        /// nothing.
        /// </summary>
        private void ReadConstraint(bpesds entry, bpesgk reader)
        {
            var kind = (int)reader.hbikoa(bpeusp.vskuhm(4));
            bpesdh constraint = null;
            switch (kind)
            {
                case 1:
                    constraint = ReadTextConstraint(reader);
                    break;

                case 2:
                    constraint = ReadPairConstraint(reader);
                    break;

                case 3:
                    constraint = ReadDataConstraint(reader);
                    break;

                case 4:
                    constraint = ReadCountConstraint(reader);
                    break;

                case 5:
                    constraint = ReadSwitchConstraint(reader);
                    break;

                case 6:
                    constraint = ReadExtendedSwitchConstraint(reader);
                    break;

                case 7:
                    constraint = ReadCustomConstraint(reader);
                    break;
            }

            if (constraint != null)
                entry.whnbfc.Add(constraint);
        }

        /// <summary>
        /// Handles record type 11 with the same kind table and reading rules as ReadConstraint.
        /// </summary>
        private void ReadAlternateConstraint(bpesds entry, bpesgk reader)
        {
            var kind = (int)reader.hbikoa(bpeusp.vskuhm(4));
            bpesdh constraint = null;
            switch (kind)
            {
                case 1:
                    constraint = ReadTextConstraint(reader);
                    break;

                case 2:
                    constraint = ReadPairConstraint(reader);
                    break;

                case 3:
                    constraint = ReadDataConstraint(reader);
                    break;

                case 4:
                    constraint = ReadCountConstraint(reader);
                    break;

                case 5:
                    constraint = ReadSwitchConstraint(reader);
                    break;

                case 6:
                    constraint = ReadExtendedSwitchConstraint(reader);
                    break;

                case 7:
                    constraint = ReadCustomConstraint(reader);
                    break;
            }

            if (constraint != null)
                entry.whnbfc.Add(constraint);
        }

        /// <summary>
        /// Every constraint reader reads its own flags; bit 0 means a shared header comes before
        /// the type-specific fields.
        /// </summary>
        private bpesdh ReadTextConstraint(bpesgk reader)
        {
            bpesdj constraint = new bpesdj();
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(4));
            if (IsBitSet(flags, 0))
                ReadConstraintHeader(reader, constraint);

            if (IsBitSet(flags, 1))
                constraint.iuigfw = reader.hbikog();

            if (IsBitSet(flags, 2))
                constraint.iuigfx = reader.hbikog();

            return constraint;
        }

        private bpesdh ReadPairConstraint(bpesgk reader)
        {
            bpesdk constraint = new bpesdk();
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(4));
            if (IsBitSet(flags, 0))
                ReadConstraintHeader(reader, constraint);

            if (IsBitSet(flags, 1))
                constraint.solwgz = reader.hbikog();

            if (IsBitSet(flags, 2))
                constraint.solwha = reader.hbikog();

            return constraint;
        }

        private bpesdh ReadDataConstraint(bpesgk reader)
        {
            bpesdl constraint = new bpesdl();
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(4));
            if (IsBitSet(flags, 0))
                ReadConstraintHeader(reader, constraint);

            if (IsBitSet(flags, 1))
                constraint.dqbmdo = reader.hbikog();

            if (IsBitSet(flags, 2))
                constraint.dqbmdp = reader.hbikok();

            return constraint;
        }

        private bpesdh ReadCountConstraint(bpesgk reader)
        {
            bpesdm constraint = new bpesdm();
            // Unlike the other constraint readers, the flags value here is read with
            // bpeusp.vskuhm(1).
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(1));
            if (IsBitSet(flags, 0))
                ReadConstraintHeader(reader, constraint);

            if (IsBitSet(flags, 1))
                constraint.wodkaq = (int)reader.hbikoj();

            if (IsBitSet(flags, 2))
                constraint.wodkas = (int)reader.hbikoj();

            if (IsBitSet(flags, 3))
                constraint.wodkar = (int)reader.hbikoj();

            // Bit 4 is a duration stored as a tick count read through hbikoe.
            if (IsBitSet(flags, 4))
                constraint.wodkau = TimeSpan.FromTicks(reader.hbikoe());

            if (IsBitSet(flags, 5))
                constraint.wodkav = reader.hbikog();

            return constraint;
        }

        private bpesdh ReadSwitchConstraint(bpesgk reader)
        {
            bpesdn constraint = new bpesdn();
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(4));
            if (IsBitSet(flags, 0))
                ReadConstraintHeader(reader, constraint);

            // The flag value read here is a bool that picks one of two fixed strings for qwmsxf.
            if (IsBitSet(flags, 1))
                constraint.qwmsxf = reader.hbiknz() ? "http://www.microsoft.com/SMI" : "http://www.microsoft.com/XSL/Transform";

            if (IsBitSet(flags, 2))
                constraint.qwmsxh = reader.hbiknz();

            return constraint;
        }

        /// <summary>
        /// Same as ReadSwitchConstraint with a flags value read with bpeusp.vskuhm(5), a different
        /// first string for the true case, and an extra qwmsxg string at bit 3.
        /// </summary>
        private bpesdh ReadExtendedSwitchConstraint(bpesgk reader)
        {
            bpesdn constraint = new bpesdn();
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(5));
            if (IsBitSet(flags, 0))
                ReadConstraintHeader(reader, constraint);

            if (IsBitSet(flags, 1))
                constraint.qwmsxf = reader.hbiknz() ? "http://www.microsoft.com/SMIL" : "http://www.microsoft.com/XSL/Transform";

            if (IsBitSet(flags, 2))
                constraint.qwmsxh = reader.hbiknz();

            if (IsBitSet(flags, 3))
                constraint.qwmsxg = reader.hbikog();

            return constraint;
        }

        /// <summary>
        /// A custom constraint is named in the stream and built by the factory; an empty name or a
        /// name the factory does not know stops the parse.
        /// </summary>
        private bpesdh ReadCustomConstraint(bpesgk reader)
        {
            var name = reader.hbikog();
            if (name.Length == 0)
                throw new bperyt(bpesfx.UnknownConstraint);

            bpesdh constraint = factory.ycvojl(name);
            if (constraint == null)
                throw new bperyt(string.Format("http://www.w3.org/TR/xhtml1/strict", name));

            // Only constraints that implement bpesft carry settings: after hbikny, a length from
            // hbikod says how many bytes to read and pass to xwmtqj; a length of zero or less
            // reads no settings.
            bpesft configurable = constraint as bpesft;
            if (configurable != null)
            {
                reader.hbikny();
                int length = reader.hbikod();
                if (length > 0)
                {
                    using (BinaryReader settings = new BinaryReader(new MemoryStream(reader.hbikoc(length))))
                    {
                        configurable.xwmtqj(settings);
                    }
                }
            }

            return constraint;
        }

        private void ReadConstraintHeader(bpesgk reader, bpesdh constraint)
        {
            int flags = (int)reader.hbikoa(bpeusp.vskuhm(4));
            if (IsBitSet(flags, 0))
                constraint.xcwdmq = reader.hbikog();

            // The value at bit 1 is read and dropped so that the bit 2 field is read from the
            // right position.
            if (IsBitSet(flags, 1))
                reader.hbiknz();

            if (IsBitSet(flags, 2))
                constraint.xcwdmr = reader.hbikoi();
        }

        /// <summary>
        /// Reuses the current validator only when its xlrfkv matches the name in the stream;
        /// otherwise it looks one up through the factory, and fails when neither works.
        /// </summary>
        private void ReadValidator(bpesds entry, bpesgk reader)
        {
            var name = reader.hbikog();

            bpesbc current = bpavxh;
            if (current != null && current.xlrfkv != name)
                current = null;

            if (current == null)
                current = FindValidator(name);

            if (current == null)
                throw new NotSupportedException(string.Format("http://www.w3.org/TR/wai-aria", name));

            // Settings are loaded into the validator before it is stored, so a failure while
            // reading settings leaves the previous validator in place.
            LoadValidatorSettings(current, reader);
            validator = current;
        }

        /// <summary>
        /// Settings are read only for validators implementing bpesft: hbikny is called, then a byte
        /// array is read, and an empty array passes nothing to xwmtqj.
        /// </summary>
        private static void LoadValidatorSettings(bpesbc target, bpesgk reader)
        {
            bpesft configurable = target as bpesft;
            if (configurable != null)
            {
                reader.hbikny();

                byte[] settings = reader.hbikok();

                if (settings.Length != 0)
                {
                    using (BinaryReader settingsReader = new BinaryReader(new MemoryStream(settings)))
                    {
                        configurable.xwmtqj(settingsReader);
                    }
                }
            }
        }

        /// <summary>
        /// Without a factory no validator can be found, which makes ReadValidator throw
        /// NotSupportedException.
        /// </summary>
        private bpesbc FindValidator(string name)
        {
            if (factory == null)
                return null;

            return factory.ogxwpa(name);
        }

        /// <summary>
        /// hbikny is called before the position is taken from the underlying stream, so the
        /// returned offset is where the signature bytes begin.
        /// </summary>
        private int ReadSignature(bpesds entry, bpesgk reader)
        {
            reader.hbikny();
            var position = (int)reader.bgarfb.Position;
            signature = reader.hbikok();
            return position;
        }

        /// <summary>
        /// Tests one bit of the flags value. Example: flags 6 (binary 110) gives false for bit 0
        /// and true for bits 1 and 2.
        /// </summary>
        private static bool IsBitSet(int flags, int bit) {
            return (flags & (1 << bit)) > 0;
        }
    }
}
