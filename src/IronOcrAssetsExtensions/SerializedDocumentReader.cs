/*
 * Parses a text input into a new list of tlpyzc entries and keeps a descriptor and a payload
 * alongside it. Before parsing, characters equal to tlqbmv.cxgscu(69) and control characters are
 * stripped, and a dialect is chosen by probing the text. Load swaps in the new list only after
 * parsing succeeds, so a failed Load leaves Entries as it was. The private Read methods each take
 * a record and a tlpyzu reader and fill one part of the record, mostly by reading a flags value
 * and then one field per bit that HasFlag reports. The dialect, descriptor and payload persist in
 * fields across calls.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class SerializedDocumentReader : tlpyuc
    {
        
        /// <summary>
        /// Used by ReadDescriptor, ReadTextResource, ReadBinaryResource and ReadReferencedItem to
        /// create or look up objects; the constructors store whatever is passed, including null,
        /// without a check.
        /// </summary>
        private tlpyuk factory;
        
        /// <summary>
        /// Chosen by NormalizeText on the first parse when none was supplied, then kept, so later
        /// Load calls skip detection and reuse it.
        /// </summary>
        private tlpyys dialect;
        
        /// <summary>
        /// Set by ReadDescriptor only after its data has loaded, and reused when the next
        /// descriptor read carries the same ytxvut name.
        /// </summary>
        private tlpyum descriptor;
        
        private List<tlpyzc> entries;
        
        private byte[] rawData;
        
        /// <summary>
        /// Filled by ReadPayload; Data, Payload and HasPayload all read this one field.
        /// </summary>
        private byte[] payload;
        
        /// <summary>
        /// Starts from tlpyxc.fnjqlr in the constructor and can be changed by any caller through
        /// the Version setter.
        /// </summary>
        private int version;

        
        public tlpyum Descriptor
        {
            get
            {
                return descriptor;
            }
        }

        
        /// <summary>
        /// Returns the payload field, the same one the Payload property returns.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return payload;
            }
        }

        
        public byte[] RawData
        {
            get
            {
                return rawData;
            }
        }

        
        public byte[] Payload
        {
            get
            {
                return payload;
            }
        }

        
        public bool HasPayload
        {
            get
            {
                // The null test is mapped to a tlqbmv.cxgscu value, and this branch runs when that
                // value is zero; it then compares the array length with tlqbmv.cxgscu(1), while
                // the other branch returns whether tlqbmv.cxgscu(1) is nonzero.
                if ((((payload == null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
                {
                    return payload.Length > tlqbmv.cxgscu(1);
                }

                return tlqbmv.cxgscu(1) != 0;
            }
        }

        
        public int Version
        {
            get
            {
                return version;
            }

            set
            {
                version = value;
            }
        }

        
        public IList<tlpyzc> Entries
        {
            get
            {
                return entries;
            }
        }
        
        /// <summary>
        /// Explicit implementation of tlpyuc.yfbgcj, giving interface callers the same list that
        /// Entries exposes.
        /// </summary>
        System.Collections.Generic.IEnumerable<tlpyzc> tlpyuc.yfbgcj
        {
            get
            {
                return Entries;
            }
        }

        
        /// <summary>
        /// Delegates with a null dialect, which makes the first Load detect one from the text.
        /// </summary>
        public SerializedDocumentReader(tlpyuk factory)
            : this(factory, null)
        {
        }
        
        public SerializedDocumentReader(tlpyuk factory, tlpyys dialect)
        {
            Version = tlpyxc.fnjqlr;
            this.factory = factory;
            this.dialect = dialect;
            // Both constructors end here, so Entries is an empty list rather than null before the
            // first Load.
            entries = new List<tlpyzc>();
        }

        
        public void Load(string text)
        {
            // The argument check maps text != null onto a tlqbmv.cxgscu value and throws
            // ArgumentNullException when that value is zero, before any parsing work starts.
            if ((((text != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",58720), tlqbmv.cxgscu(847)));
            }

            // Parsing into a separate list and assigning it only after Parse returns means a
            // failure part-way never exposes half-filled entries.
            List<tlpyzc> parsed = new List<tlpyzc>();
            try
            {
                Parse(parsed, text);
                entries = parsed;
            }
            catch (Exception ex)
            {
                // Whether the exception is a tlpysd selects a tlqbmv.cxgscu value; when it is zero
                // the exception is rethrown with a bare throw so its stack trace survives,
                // otherwise tlpyyv.cgulsu.qkl builds the exception thrown in its place.
                if ((((ex is tlpysd ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0 ? 0 : 1) == 0))
                {
                    throw;
                }
                
                throw tlpyyv.cgulsu.qkl(ex);
            }
        }
        
        /// <summary>
        /// Normalization runs first because that is where a missing dialect gets chosen; the
        /// normalized string and the target list then go to pmfbgq.
        /// </summary>
        private void Parse(List<tlpyzc> target, string text)
        {
            string normalized = NormalizeText(text);
            pmfbgq(target, normalized);
        }
        
        /// <summary>
        /// Builds a copy of text without characters equal to tlqbmv.cxgscu(69) and without control
        /// characters, picks a dialect if none is set, and returns either that copy or the
        /// untouched input depending on the dialect.
        /// </summary>
        private string NormalizeText(string text)
        {
            StringBuilder builder = new StringBuilder();
            for (int index = 0; index < text.Length; index++)
            {
                char current = text[index];
                // This character is dropped before the control-character test; for example, two
                // letters separated by it and a tab leave only the two letters in the cleaned
                // copy.
                if (current == tlqbmv.cxgscu(69))
                {
                    continue;
                }

                if (!char.IsControl(current))
                {
                    builder.Append(current);
                }
            }

            string cleaned = builder.ToString();
            // Detection tests tlpyyq on the cleaned string first and tlpyyp on the original text
            // second; if neither accepts, a tlpysd with code tlqbmv.cxgscu(5) is thrown and the
            // dialect stays null, so the next Load tries again.
            if (dialect == null)
            {
                if (tlpyyq.cyecpy(cleaned))
                {
                    dialect = new tlpyyq();
                }
                else if (tlpyyp.direwg(text))
                {
                    dialect = new tlpyyp();
                }
                else
                {
                    throw new tlpysd((tlpyzh)tlqbmv.cxgscu(5));
                }
            }

            // The dialect is asked about the same tlqbmv.cxgscu(69) character; when vcuwjl returns
            // true, the original text, control characters included, is returned instead of the
            // cleaned copy.
            if (dialect.vcuwjl((char)tlqbmv.cxgscu(69)))
            {
                return text;
            }

            return cleaned;
        }
        
        /// <summary>
        /// Reads a flags value with ecudmj(tlqbmv.cxgscu(18)) and fills up to four record fields.
        /// Each test maps HasFlag onto a tlqbmv.cxgscu value, and the read runs when that value is
        /// zero. The tests run in a fixed order and each passing one makes one read call, so the
        /// set bits decide how many values are taken from the reader and in what order.
        /// </summary>
        private void ReadRecordInfo(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(18));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxeh = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxej = reader.ecudmk();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxek = reader.ecudmk();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxei = reader.qky();
            }
        }
        
        /// <summary>
        /// Same layout as ReadRecordInfo, but its flags come from ecudmj(tlqbmv.cxgscu(77)), and a
        /// fifth test, for bit tlqbmv.cxgscu(18), fills wxbxel last.
        /// </summary>
        private void ReadExtendedRecordInfo(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(77));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxeh = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxej = reader.ecudmk();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxek = reader.ecudmk();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxei = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(18)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxel = reader.ecudmk();
            }
        }
        
        /// <summary>
        /// Variant in which wxbxeh is the text form of a qla number and wxbxek comes from qkz
        /// rather than ecudmk.
        /// </summary>
        private void ReadNumericRecordInfo(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(18));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxeh = reader.qla().ToString();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxek = reader.qkz();
            }

            // The tlpyww is always created but reaches wxbxes only through the second test, which
            // uses the same hasItem value as the first, so it is either filled and added or
            // discarded unfilled.
            tlpyww item = new tlpyww();
            bool hasItem = HasFlag(flags, tlqbmv.cxgscu(20));
            if ((((!hasItem ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.wxwcyw = (int)reader.qla();
            }

            if ((((!hasItem ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxes.Add(item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxei = reader.qky();
            }
        }
        
        /// <summary>
        /// Reads four strings in fixed order with no flags: the first two for the tlpyzl
        /// constructor and the next two for egshjd and egshjf. The name's ToString result is then
        /// added to wxbxeo subject to a zero test on string.IsNullOrEmpty.
        /// </summary>
        private void ReadQualifiedName(tlpyxc record, tlpyzu reader)
        {
            string first = reader.qky();
            string second = reader.qky();
            tlpyzl name = new tlpyzl(first, second);
            name.egshjd = reader.qky();
            name.egshjf = reader.qky();
            string text = name.ToString();
            if ((((string.IsNullOrEmpty(text) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxeo.Add(text);
            }
        }
        
        /// <summary>
        /// Reads its flags with ecudmj(tlqbmv.cxgscu(5)) and always reads one string for the
        /// constructor before any flag test, so that string precedes the optional egshje, egshjd
        /// and egshjf parts.
        /// </summary>
        private void ReadPartialName(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            tlpyzl name = new tlpyzl(reader.qky());
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                name.egshje = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                name.egshjd = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(20));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                name.egshjf = reader.qky();
            }

            string text = name.ToString();
            if ((((string.IsNullOrEmpty(text) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxeo.Add(text);
            }
        }
        
        /// <summary>
        /// Builds a new tlpyze on every call and assigns it to wxbxem even when no flag test
        /// passes, replacing any owner already on the record.
        /// </summary>
        private void ReadOwner(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(18));
            tlpyze owner = new tlpyze();
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjng = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.Name = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjnj = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(5));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjnh = reader.qky();
            }
            
            record.wxbxem = owner;
        }
        
        /// <summary>
        /// Like ReadOwner with two more tests: its flags come from ecudmj(tlqbmv.cxgscu(17)),
        /// opxjni is read under bit tlqbmv.cxgscu(18), and a last test under bit tlqbmv.cxgscu(32)
        /// reads with qlb.
        /// </summary>
        private void ReadOwnerDetails(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(17));
            tlpyze owner = new tlpyze();
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjng = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.Name = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjnj = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjnh = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(18)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjni = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(32));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                owner.opxjng = reader.qlb();
            }

            record.wxbxem = owner;
        }
        
        /// <summary>
        /// Reads up to six strings into a new tlpyzi under flags from ecudmj(tlqbmv.cxgscu(17)) and
        /// stores it as wxbxen, replacing any previous contact on the record.
        /// </summary>
        private void ReadContact(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(17));
            tlpyzi contact = new tlpyzi();
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                contact.eisrcg = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                contact.Name = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                contact.eisrch = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                contact.eisrci = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(18)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                contact.eisrcj = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(32));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                contact.eisrck = reader.qky();
            }

            record.wxbxen = contact;
        }
        
        /// <summary>
        /// Takes exactly one string with no flags and adds it to wxbxep subject to a zero test on
        /// string.IsNullOrEmpty; nothing checks for duplicates.
        /// </summary>
        private void ReadTag(tlpyxc record, tlpyzu reader)
        {
            string tag = reader.qky();
            if ((((string.IsNullOrEmpty(tag) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                record.wxbxep.Add(tag);
            }
        }
        
        /// <summary>
        /// The name and key are optional and default to null and string.Empty. The byte block from
        /// qlb is always read, however, and is decoded as UTF-8 from index tlqbmv.cxgscu(1).
        /// </summary>
        private void ReadTextResource(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(20));
            string name = null;
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                name = reader.qky();
            }

            string key = string.Empty;
            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                key = reader.qky();
            }

            byte[] data = reader.qlb();
            string text = Encoding.UTF8.GetString(data, tlqbmv.cxgscu(1), data.Length);
            tlpyyx resource;
            // A zero test on factory == null chooses between factory.wyglbs(key) and the tlpyyx
            // constructor; the decoded text and name are assigned afterwards, so the resource ends
            // up with them whichever path made it.
            if ((((factory == null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource = factory.wyglbs(key);
            }
            else
            {
                resource = new tlpyyx(key);
            }

            resource.kxgiyo = text;
            resource.llceok = name;
            record.wxbxer.Add(resource);
        }
        
        /// <summary>
        /// Unlike ReadTextResource, the key is not optional: it is always read right after the
        /// flags value, and the resource exists before any optional field is read into it.
        /// </summary>
        private void ReadBinaryResource(tlpyxc record, tlpyzu reader)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(32));
            string key = reader.qky();
            tlpyyw resource = null;
            if ((((factory == null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource = factory.wyglbr(key);
            }
            else
            {
                resource = new tlpyyw(key);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource.llceok = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource.llceol = reader.ecudmk();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource.ciscwm = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource.ciscwo = reader.qlb();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(18));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                resource.ciscwn = reader.qlb();
            }

            record.wxbxeq.Add(resource);
        }
        
        /// <summary>
        /// Reads a kind value and dispatches on kind minus tlqbmv.cxgscu(0): kinds 0 to 5 each have
        /// a reader, and 6 resolves a named item through the factory. Any other value yields null,
        /// so an unknown kind adds nothing and reads nothing past the kind itself.
        /// </summary>
        private void ReadItem(tlpyxc record, tlpyzu reader)
        {
            int kind = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            tlpywr item;
            switch (kind - tlqbmv.cxgscu(0))
            {
                case 0:
                    item = ReadKind0Item(reader);
                    break;
                case 1:
                    item = ReadKind1Item(reader);
                    break;
                case 2:
                    item = ReadKind2Item(reader);
                    break;
                case 3:
                    item = ReadKind3Item(reader);
                    break;
                case 4:
                    item = ReadKind4Item(reader);
                    break;
                case 5:
                    item = ReadKind5Item(reader);
                    break;
                case 6:
                    item = ReadReferencedItem(reader);
                    break;
                default:
                    item = null;
                    break;
            }

            if (item != null)
            {
                record.wxbxes.Add(item);
            }
        }
        
        /// <summary>
        /// Same dispatch and outcome as ReadItem; both append the item to wxbxes.
        /// </summary>
        private void ReadListedItem(tlpyxc record, tlpyzu reader)
        {
            int kind = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            tlpywr item;
            switch (kind - tlqbmv.cxgscu(0))
            {
                case 0:
                    item = ReadKind0Item(reader);
                    break;
                case 1:
                    item = ReadKind1Item(reader);
                    break;
                case 2:
                    item = ReadKind2Item(reader);
                    break;
                case 3:
                    item = ReadKind3Item(reader);
                    break;
                case 4:
                    item = ReadKind4Item(reader);
                    break;
                case 5:
                    item = ReadKind5Item(reader);
                    break;
                case 6:
                    item = ReadReferencedItem(reader);
                    break;
                default:
                    item = null;
                    break;
            }

            if (item != null)
            {
                record.wxbxes.Add(item);
            }
        }
        
        /// <summary>
        /// Each kind reader makes its own item type and reads its own flags. Under the first test
        /// it delegates the shared fields to ReadItemBase, before reading its kind-specific
        /// strings.
        /// </summary>
        private tlpywr ReadKind0Item(tlpyzu reader)
        {
            tlpywt item = new tlpywt();
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                ReadItemBase(reader, item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.xmgvgj = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(20));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.xmgvgk = reader.qky();
            }

            return item;
        }
        
        /// <summary>
        /// Kind 1 reads qecdby and qecdbz in the same way kind 0 reads xmgvgj and xmgvgk.
        /// </summary>
        private tlpywr ReadKind1Item(tlpyzu reader)
        {
            tlpywu item = new tlpywu();
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                ReadItemBase(reader, item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.qecdby = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(20));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.qecdbz = reader.qky();
            }

            return item;
        }
        
        /// <summary>
        /// Both optional values go to ifngnq, a qky string and then a qlb result, so the later test
        /// decides the value when both bits are set.
        /// </summary>
        private tlpywr ReadKind2Item(tlpyzu reader)
        {
            tlpywv item = new tlpywv();
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                ReadItemBase(reader, item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.ifngnq = reader.qky();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(20));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.ifngnq = reader.qlb();
            }

            return item;
        }
        
        /// <summary>
        /// Reads flags with ecudmj(tlqbmv.cxgscu(17)) and up to five values. Later tests assign
        /// wxwcyw again, so when several of those bits are set, the last passing test decides its
        /// value.
        /// </summary>
        private tlpywr ReadKind3Item(tlpyzu reader)
        {
            tlpyww item = new tlpyww();
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(17));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                ReadItemBase(reader, item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.wxwcyw = (int)reader.qla();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.wxwcyy = (int)reader.qla();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(5)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.wxwcyx = (int)reader.qla();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(18)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.wxwcyw = TimeSpan.FromTicks(reader.qkw());
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(32));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.wxwcyw = reader.qky();
            }

            return item;
        }
        
        /// <summary>
        /// Two tests set fdmhig: the first to one of two strings chosen by the bool from qkt, the
        /// second to a qkt value directly, so when both pass the second wins.
        /// </summary>
        private tlpywr ReadKind4Item(tlpyzu reader)
        {
            tlpywx item = new tlpywx();
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                ReadItemBase(reader, item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.fdmhig = ((!reader.qkt() ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0 ? 0 : 1) != 0 ? tlpziq.toyflg(tlqbmy.cxgscu("",62649), tlqbmv.cxgscu(849)) : tlpziq.toyflg(tlqbmy.cxgscu("",62244), tlqbmv.cxgscu(848));
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.fdmhig = reader.qkt();
            }

            return item;
        }
        
        /// <summary>
        /// Kind 5 shares the tlpywx type with kind 4 but reads its flags with
        /// ecudmj(tlqbmv.cxgscu(18)), uses a different string pair for fdmhig and adds an optional
        /// fdmhih string.
        /// </summary>
        private tlpywr ReadKind5Item(tlpyzu reader)
        {
            tlpywx item = new tlpywx();
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(18));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                ReadItemBase(reader, item);
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.fdmhig = ((!reader.qkt() ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0 ? 0 : 1) != 0 ? tlpziq.toyflg(tlqbmy.cxgscu("",58368), tlqbmv.cxgscu(851)) : tlpziq.toyflg(tlqbmy.cxgscu("",62927), tlqbmv.cxgscu(850));
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.fdmhig = reader.qkt();
            }

            bool hasLast = HasFlag(flags, tlqbmv.cxgscu(5));
            if ((((!hasLast ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.fdmhih = reader.qky();
            }
            
            return item;
        }
        
        /// <summary>
        /// Looks the item up by name with factory.vabohg. An empty name throws tlpysd with code
        /// tlqbmv.cxgscu(85), and an unknown name throws tlpysd with a formatted message containing
        /// it.
        /// </summary>
        private tlpywr ReadReferencedItem(tlpyzu reader)
        {
            string name = reader.qky();
            if (name.Length == 0)
            {
                throw new tlpysd((tlpyzh)tlqbmv.cxgscu(85));
            }

            tlpywr item = factory.vabohg(name);
            if (item == null)
            {
                throw new tlpysd(string.Format(tlpziq.toyflg(tlqbmy.cxgscu("",59815), tlqbmv.cxgscu(852)), name));
            }

            // Only items implementing tlpyzd load extra state. After qks, qkv gives a length, and
            // when it exceeds tlqbmv.cxgscu(1), that many bytes from qlc are wrapped in a
            // BinaryReader for vtbssn; the using block disposes the reader and its MemoryStream
            // afterwards.
            tlpyzd loadable = item as tlpyzd;
            if (loadable != null)
            {
                reader.qks();
                int length = reader.qkv();
                if (length > tlqbmv.cxgscu(1))
                {
                    using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(reader.qlc(length))))
                    {
                        loadable.vtbssn(binaryReader);
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Reads the fields all item kinds share, under its own flags from
        /// ecudmj(tlqbmv.cxgscu(5)): llceok from qky under the first test and llceol from ecudmk
        /// under the third, with a qkt call under the second.
        /// </summary>
        private void ReadItemBase(tlpyzu reader, tlpywr item)
        {
            int flags = (int)reader.ecudmj(tlqbmv.cxgscu(5));
            if ((((!HasFlag(flags, tlqbmv.cxgscu(1)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.llceok = reader.qky();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(0)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                reader.qkt();
            }

            if ((((!HasFlag(flags, tlqbmv.cxgscu(20)) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0 ? 0 : 1) == 0))
            {
                item.llceol = reader.ecudmk();
            }
        }
        
        /// <summary>
        /// Reuses the current descriptor only when its ytxvut equals the name just read; otherwise
        /// it resolves a new one, and a failed lookup throws NotSupportedException with the name in
        /// its message.
        /// </summary>
        private void ReadDescriptor(tlpyxc record, tlpyzu reader)
        {
            string name = reader.qky();
            tlpyum current = Descriptor;
            if (current != null && current.ytxvut != name)
            {
                current = null;
            }

            if (current == null)
            {
                current = ResolveDescriptor(name);
            }

            if (current == null)
            {
                throw new NotSupportedException(string.Format(tlpziq.toyflg(tlqbmy.cxgscu("",61799), tlqbmv.cxgscu(853)), name));
            }

            LoadDescriptorData(current, reader);
            // Assigned after LoadDescriptorData, so if loading throws, the previous descriptor
            // stays in place.
            descriptor = current;
        }
        
        /// <summary>
        /// Targets that are not tlpyzd take nothing more from the reader. For tlpyzd targets, qks
        /// and qlb run, and an empty byte block skips vtbssn.
        /// </summary>
        private static void LoadDescriptorData(tlpyum target, tlpyzu reader)
        {
            tlpyzd loadable = target as tlpyzd;
            if (loadable == null)
            {
                return;
            }

            reader.qks();
            byte[] data = reader.qlb();
            if (data.Length != 0)
            {
                using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(data)))
                {
                    loadable.vtbssn(binaryReader);
                }
            }
        }
        
        /// <summary>
        /// A zero test on factory == null chooses between returning null, which makes
        /// ReadDescriptor throw, and asking factory.lwiufp(name).
        /// </summary>
        private tlpyum ResolveDescriptor(string name)
        {
            if ((((factory == null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0 ? 0 : 1) == 0))
            {
                return null;
            }

            return factory.lwiufp(name);
        }
        
        /// <summary>
        /// Calls qks, then records the btnggr stream position before qlb reads the payload, so the
        /// returned value is the position at which that read began.
        /// </summary>
        private int ReadPayload(tlpyxc record, tlpyzu reader)
        {
            reader.qks();
            int position = (int)reader.btnggr.Position;
            payload = reader.qlb();
            return position;
        }
        
        /// <summary>
        /// In C# the shift binds tighter than &amp;, so tlqbmv.cxgscu(0) is shifted left by bit
        /// masked with tlqbmv.cxgscu(36). That mask is then ANDed with flags, and the result is
        /// compared with tlqbmv.cxgscu(1).
        /// </summary>
        private static bool HasFlag(int flags, int bit)
        {
            return (flags & tlqbmv.cxgscu(0) << (bit & tlqbmv.cxgscu(36))) != tlqbmv.cxgscu(1);
        }
    }
}
