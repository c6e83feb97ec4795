/*
 * Serializes a list of bpesfs records into one byte array. Each record goes through WriteRecord
 * into a bpesgl writer over a MemoryStream, either in compact form via rfnqnb or in full form as a
 * fixed series of sections. A section writes a marker, then a flag word built by ToFlags from a
 * list of presence tests, then only the fields whose flags are set, in the same order as that
 * list. rfnqmx ends the stream with a closing marker unless a compact record stopped the loop. It
 * keeps the bytes written so far in payload, appends the signature, and may put the prefix in
 * front before storing the whole in output. The node held in otdtrw decides whether a record may
 * be compact and fills the last section of every full record.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    internal sealed partial class bpesdx
    {

        /// <summary>
        /// Bytes of the stream as they stood before the signature was written. Each rfnqmx call
        /// that gets a non-empty list replaces it, and otdtrs exposes it.
        /// </summary>
        private byte[] payload;
        /// <summary>
        /// Final result of rfnqmx: the stream bytes with the signature and, when a prefix is set,
        /// the prefix in front. It is read through otdtrt.
        /// </summary>
        private byte[] output;
        /// <summary>
        /// Bytes written after payload. When this is null, GetSignature substitutes a new array so
        /// rfnqmx still has something to write.
        /// </summary>
        private byte[] signature;
        /// <summary>
        /// Bytes placed ahead of the serialized stream in output when non-empty. The constructor
        /// sets it, and callers can swap it through otdtrv.
        /// </summary>
        private byte[] prefix;
        /// <summary>
        /// IsCompact consults this object, which must be a bperzy for a record to be compact.
        /// WriteNode serializes it at the end of every full record.
        /// </summary>
        private bpesbc node;
        /// <summary>
        /// Returns the payload field itself rather than a copy, so changes made to the returned
        /// array show in later reads.
        /// </summary>
        public byte[] otdtrs
        {
            get
            {
                return this.payload;
            }
        }

        /// <summary>
        /// Holds output as last set by rfnqmx or by the constructor.
        /// </summary>
        public byte[] otdtrt
        {
            get
            {
                return this.output;
            }
        }

        public byte[] otdtru
        {
            get
            {
                return this.signature;
            }

            set
            {
                this.signature = value;
            }
        }

        public byte[] otdtrv
        {
            get
            {
                return this.prefix;
            }

            set
            {
                this.prefix = value;
            }
        }

        public bpesbc otdtrw
        {
            get
            {
                return this.node;
            }

            set
            {
                this.node = value;
            }
        }

        /// <summary>
        /// Gives payload, output and prefix fresh arrays, so otdtrs, otdtrt and otdtrv are non-null
        /// before the first rfnqmx call. Signature stays null until a caller sets it.
        /// </summary>
        public bpesdx()
        {
            this.payload = new byte[bpeusp.vskuhm(0x2)];
            this.output = new byte[bpeusp.vskuhm(0x2)];
            this.otdtrv = new byte[bpeusp.vskuhm(0x2)];
        }

        /// <summary>
        /// Rebuilds payload and output from the given records. An empty list returns at once and
        /// leaves both arrays as they were. A null list throws at the Count check.
        /// </summary>
        internal void rfnqmx(IList<bpesfs> aec)
        {
            byte[] signatureBytes = default(byte[]);
            if (aec.Count == 0)
            {
                return;
            }
            // The stream sits outside the using block so its bytes can still be read after the
            // writer is disposed; MemoryStream.ToArray works on a closed stream.
            var ms = new MemoryStream();
            using (var bw = new bpesgl(ms))
            {
                var done = false;
                // Records are written in list order. The first one that WriteRecord reports as
                // compact stops the loop, and any records after it are not written.
                foreach (var item in aec)
                {
                    done = this.WriteRecord(bw, item);
                    if (done)
                    {
                        break;
                    }
                }
                // The closing marker is written only when every record went out in full form; a
                // compact record ends the stream without it.
                if (!done)
                {
                    bw.oonftg(bpeusp.vskuhm(0x2), bpeusp.vskuhm(0x5));
                }

                // Called right before payload is captured and the signature bytes go out, the same
                // way WriteNode and WriteItem call it before writing raw byte arrays.
                bw.oonfte();
                // Captured before the signature is written, so payload holds the record bytes and
                // any closing marker but not the signature.
                this.payload = ms.ToArray();
                signatureBytes = this.GetSignature();
                bw.oonfto(signatureBytes);
            }
            // Taken after the writer's using block ends, so everything the writer wrote, signature
            // included, is in the array.
            var result = ms.ToArray();
            // With a non-empty prefix, the stream bytes move into a larger array right after the
            // prefix; an empty prefix leaves result unchanged.
            if (this.otdtrv.Length != 0)
            {
                // For a 4-byte prefix and a 100-byte stream, combined is 104 bytes, and the stream
                // is copied in starting at offset 4.
                var combined = new byte[this.otdtrv.Length + result.Length];
                System.Array.Copy(result, bpeusp.vskuhm(0x2), combined, this.otdtrv.Length, result.Length);
                System.Array.Copy(this.otdtrv, combined, this.otdtrv.Length);
                // vcgfmh gets the combined buffer, the prefix, and the offset and length of the
                // stream region inside the buffer, which match the two copies above.
                bpesem.vcgfmh(combined, this.otdtrv, this.otdtrv.Length, result.Length);
                result = combined;
            }
            this.output = result;
        }

        /// <summary>
        /// Decides whether a record may use the compact form. Any one of these rejects it: a set
        /// whnbet or whnbev; an owner in whnbew; one of whnbey, whnbez, whnbfb or whnbfa longer
        /// than the allowed count; an item list failing the whnbfc checks; a whnber that is not an
        /// int; or a whnbeu year past the limit. A record that passes all of these still needs
        /// otdtrw to be a bperzy.
        /// </summary>
        private bool IsCompact(bpesfs record)
        {
            DateTime date = default(DateTime);
            if (
                record.whnbet.HasValue
                || record.whnbev.HasValue
                || record.whnbew != null
            )
            {
                return false;
            }
            if (record.whnbey != null && record.whnbey.Count > bpeusp.vskuhm(0x2))
            {
                return false;
            }
            if (record.whnbez != null && record.whnbez.Count > bpeusp.vskuhm(0x2))
            {
                return false;
            }
            if (record.whnbfb != null && record.whnbfb.Count > bpeusp.vskuhm(0x2))
            {
                return false;
            }
            if (record.whnbfa != null && record.whnbfa.Count > bpeusp.vskuhm(0x2))
            {
                return false;
            }
            // An item list passes only if its count is within the limit and each item is a bpesdm
            // with none of wodkas, wodkar, xcwdmr or wodkau set. Any other item type rejects the
            // record.
            if (record.whnbfc != null)
            {
                if (record.whnbfc.Count > bpeusp.vskuhm(0x0))
                {
                    return false;
                }
                if (record.whnbfc.Count == bpeusp.vskuhm(0x0))
                {
                    foreach (var entry in record.whnbfc)
                    {
                        var item = entry as bpesdm;
                        if (
                            item == null
                            || item.wodkas.HasValue
                            || item.wodkar.HasValue
                            || item.xcwdmr.HasValue
                            || item.wodkau.HasValue
                        )
                        {
                            return false;
                        }
                    }
                }
            }

            // A null whnber is allowed. A non-null one must parse as an int, so "42" passes while
            // "42a" or a number beyond the int range rejects the record.
            var id = record.whnber;

            if (id != null)
            {
                int number;
                if (!int.TryParse(id, out number))
                {
                    return false;
                }
            }
            // Without a date, only the node type is checked; the year limit below applies only
            // when whnbeu has a value.
            if (!record.whnbeu.HasValue)
            {
                return this.otdtrw is bperzy;
            }
            date = record.whnbeu.Value;
            if (date.Year > bpeusp.vskuhm(0x372))
            {
                return false;
            }
            return this.otdtrw is bperzy;
        }

        /// <summary>
        /// Never returns null, so oonfto in rfnqmx always receives an array even when no signature
        /// has been set.
        /// </summary>
        private byte[] GetSignature()
        {
            return this.otdtru ?? new byte[bpeusp.vskuhm(0x2)];
        }

        /// <summary>
        /// Writes one record in compact or full form. It returns true for compact, which tells
        /// rfnqmx to stop and skip the closing marker.
        /// </summary>
        private bool WriteRecord(bpesgl writer, bpesfs record)
        {
            var compact = this.IsCompact(record);
            if (compact)
            {
                this.rfnqnb(writer, record);
            }
            else
            {
                this.WriteFullRecord(writer, record);
            }
            return compact;
        }

        /// <summary>
        /// Writes the full form as a fixed sequence of sections. Some sections with nothing to
        /// write emit no bytes, others still emit their marker, and reordering these calls changes
        /// the byte layout.
        /// </summary>
        private void WriteFullRecord(bpesgl writer, bpesfs record)
        {
            // The extended header is chosen only when whnbev has a value. IsCompact rejects such
            // records, so this header appears only in full form.
            var extended = this.HasExtendedHeader(record);
            if (extended)
            {
                WriteExtendedHeader(writer, record);
            }
            else
            {
                WriteHeader(writer, record);
            }
            WriteOwner(writer, record);
            WriteDetails(writer, record);
            WriteStrings(writer, record);
            WriteTexts(writer, record);
            WriteEntries(writer, record);
            this.WriteItems(writer, record);
            WriteParsedStrings(writer, record);
            this.WriteNode(writer, record);
        }

        private bool HasExtendedHeader(bpesfs record)
        {
            return record.whnbev.HasValue;
        }

        /// <summary>
        /// Ends each full record with the node's xlrfkv text and, when the node is a bpesft, its
        /// own serialized bytes. With no node, the section is left out entirely.
        /// </summary>
        private void WriteNode(bpesgl writer, bpesfs record)
        {
            bpesft serializable = default(bpesft);
            var current = this.otdtrw;
            if (current == null)
            {
                return;
            }
            writer.oonftg(bpeusp.vskuhm(0x69), bpeusp.vskuhm(0x5));
            writer.oonftm(current.xlrfkv);
            serializable = current as bpesft;
            if (serializable == null)
            {
                return;
            }
            // The node writes into a separate buffer through a BinaryWriter. That writer is
            // disposed before ToArray so its output is flushed into msXml first.
            using (var msXml = new MemoryStream())
            {
                using (BinaryWriter bwXml = new BinaryWriter(msXml))
                {
                    serializable.xwmtqk(bwXml);
                }
                writer.oonfte();
                writer.oonfto(msXml.ToArray());
            }
        }

        /// <summary>
        /// A null whnbc list writes nothing. Items whose presence flags are all clear are skipped
        /// inside WriteItem.
        /// </summary>
        private void WriteItems(bpesgl writer, bpesfs record)
        {
            if (record.whnbfc == null)
            {
                return;
            }
            foreach (var item in record.whnbfc)
            {
                this.WriteItem(writer, item);
            }
        }

        /// <summary>
        /// Dispatches on the item's runtime type, checked in the order bpesdm, bpesdl, bpesdk,
        /// bpesdn, bpesdj; the first match writes and returns. For each of these types it writes
        /// the item marker, a type marker, the presence flags and then the set fields, and writes
        /// nothing when no flag is set. Any other type falls through to the generic form at the
        /// end.
        /// </summary>
        private void WriteItem(bpesgl aep, bpesdh aeq)
        {
            var obj = aeq as bpesdm;
            if (obj != null)
            {
                var item = (bpesdm)aeq;
                // The mask tests below appear in the same order as this list. Adding a field means
                // appending it here and adding its test in the matching position.
                var klist = new bool[]{
                    this.HasBaseFields(item),
                    item.wodkaq != null,
                    item.wodkas != null,
                    item.wodkar != null,
                    item.wodkau != null,
                    !string.IsNullOrEmpty(item.wodkav),
                };
                var flags = ToFlags(klist);
                if (flags == 0)
                {
                    return;
                }
                aep.oonftg(bpeusp.vskuhm(0x11), bpeusp.vskuhm(0x5));
                aep.oonftg(bpeusp.vskuhm(0x5), bpeusp.vskuhm(0x4));
                aep.oonftg(flags, bpeusp.vskuhm(0x1));
                // Base fields always go first and carry their own flag word from WriteBaseFields.
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    this.WriteBaseFields(aep, item);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    aep.oonftn((uint)item.wodkaq.Value);
                }
                if ((flags & bpeusp.vskuhm(0x5)) != 0)
                {
                    aep.oonftn((uint)item.wodkas.Value);
                }
                if ((flags & bpeusp.vskuhm(0x11)) != 0)
                {
                    aep.oonftn((uint)item.wodkar.Value);
                }
                if ((flags & bpeusp.vskuhm(0xc)) != 0)
                {
                    // The date is stored as its Ticks count, a 64-bit value.
                    aep.oonftl(item.wodkau.Value.Ticks);
                }
                if ((flags & bpeusp.vskuhm(0x2e)) != 0)
                {
                    aep.oonftm(item.wodkav);
                }
                return;
            }
            var objb = aeq as bpesdl;
            if (objb != null)
            {
                var item = (bpesdl)aeq;
                var klist = new bool[]{
                    this.HasBaseFields(item),
                    !string.IsNullOrEmpty(item.dqbmdo),
                    !bpesem.vcgfmj(item.dqbmdp),
                };
                var flags = ToFlags(klist);
                if (flags == 0)
                {
                    return;
                }
                aep.oonftg(bpeusp.vskuhm(0x11), bpeusp.vskuhm(0x5));
                aep.oonftg(bpeusp.vskuhm(0x4), bpeusp.vskuhm(0x4));
                aep.oonftg(flags, bpeusp.vskuhm(0x4));
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    this.WriteBaseFields(aep, item);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    aep.oonftm(item.dqbmdo);
                }
                if ((flags & bpeusp.vskuhm(0x5)) != 0)
                {
                    aep.oonfto(item.dqbmdp);
                }
                return;
            }
            var objc = aeq as bpesdk;
            if (objc != null)
            {
                var item = (bpesdk)aeq;
                var klist = new bool[]{
                    this.HasBaseFields(item),
                    !string.IsNullOrEmpty(item.solwgz),
                    !string.IsNullOrEmpty(item.solwha),
                    };
                var flags = ToFlags(klist);
                if (flags == 0)
                {
                    return;
                }
                aep.oonftg(bpeusp.vskuhm(0x11), bpeusp.vskuhm(0x5));
                aep.oonftg(bpeusp.vskuhm(0x3), bpeusp.vskuhm(0x4));
                aep.oonftg(flags, bpeusp.vskuhm(0x4));
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    this.WriteBaseFields(aep, item);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    aep.oonftm(item.solwgz);
                }
                if ((flags & bpeusp.vskuhm(0x5)) != 0)
                {
                    aep.oonftm(item.solwha);
                }
                return;
            }
            var objd = aeq as bpesdn;
            if (objd != null)
            {
                var item = (bpesdn)aeq;
                // Whether qwmsxg is non-empty changes both the type marker and the second argument
                // of the flags write, so items with and without text get different markers.
                var hasText = !string.IsNullOrEmpty(item.qwmsxg);
                var kind = item.qwmsxf;
                var klist = new bool[]{
                    this.HasBaseFields(item),
                    !string.IsNullOrEmpty(kind),
                    item.qwmsxh != null,
                    hasText,
                };
                var flags = ToFlags(klist);
                if (flags == 0)
                {
                    return;
                }
                aep.oonftg(bpeusp.vskuhm(0x11), bpeusp.vskuhm(0x5));
                aep.oonftg(hasText ? bpeusp.vskuhm(0x1) : bpeusp.vskuhm(0x6), bpeusp.vskuhm(0x4));
                aep.oonftg(flags, hasText ? bpeusp.vskuhm(0x5) : bpeusp.vskuhm(0x4));
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    this.WriteBaseFields(aep, item);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    // Only a bool goes out for kind: true when kind matches, ignoring case, the
                    // constant string produced by bpespg.pyapmn. The kind text itself is not
                    // written.
                    aep.oonftf(string.Equals(bpespg.pyapmn(bpeuss.vskuhw("˘˹˯˵˻˲ˈ˵˱˹", 59143), bpeusp.vskuhm(0x374)), kind, StringComparison.OrdinalIgnoreCase));
                }
                if ((flags & bpeusp.vskuhm(0x5)) != 0)
                {
                    aep.oonftf(item.qwmsxh.Value);
                }
                if ((flags & bpeusp.vskuhm(0x11)) != 0)
                {
                    aep.oonftm(item.qwmsxg);
                }
                return;
            }
            var objf = aeq as bpesdj;
            if (objf != null)
            {
                var item = (bpesdj)aeq;
                var klist = new bool[]{
                    this.HasBaseFields(item),
                    !string.IsNullOrEmpty(item.iuigfw),
                    !string.IsNullOrEmpty(item.iuigfx),
                };
                var flags = ToFlags(klist);
                if (flags == 0)
                {
                    return;
                }
                aep.oonftg(bpeusp.vskuhm(0x11), bpeusp.vskuhm(0x5));
                aep.oonftg(bpeusp.vskuhm(0x0), bpeusp.vskuhm(0x4));
                aep.oonftg(flags, bpeusp.vskuhm(0x4));
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    this.WriteBaseFields(aep, item);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    aep.oonftm(item.iuigfw);
                }
                if ((flags & bpeusp.vskuhm(0x5)) != 0)
                {
                    aep.oonftm(item.iuigfx);
                }
                return;
            }
            // Generic form for other bpesdh types: the two markers and Name always go out, even
            // when the item has no other data.
            aep.oonftg(bpeusp.vskuhm(0x11), bpeusp.vskuhm(0x5));
            aep.oonftg(bpeusp.vskuhm(0x12), bpeusp.vskuhm(0x4));
            aep.oonftm(aeq.Name);
            var streamable = aeq as bpesft;
            if (streamable == null)
            {
                return;
            }

            using (var msStreaming = new MemoryStream())
            {
                using (var bwXml = new BinaryWriter(msStreaming))
                {
                    streamable.xwmtqk(bwXml);
                }
                var bytes = msStreaming.ToArray();
                // The length is written even when it is zero, so an empty serialized payload
                // appears as a zero length with nothing after it. Non-bpesft items stop after the
                // name and write no length at all.
                aep.oonftk(bytes.Length);
                if (bytes.Length != 0)
                {
                    aep.oonfte();
                    aep.oonfti(bytes);
                }
            }
        }

        /// <summary>
        /// Unlike the header and item sections, each entry writes its marker and Name even when
        /// every flag is clear.
        /// </summary>
        private static void WriteEntries(bpesgl writer, bpesfs record)
        {
            if (record.whnbfa == null)
            {
                return;
            }
            foreach (var item in record.whnbfa)
            {
                // waruam and warual count as present only when non-null and longer than the limit.
                // The uint casts make the length comparison unsigned.
                var klist = new bool[]{
                    !string.IsNullOrEmpty(item.xcwdmq),
                    item.xcwdmr != null,
                    !string.IsNullOrEmpty(item.waruak),
                    item.waruam != null && (uint)item.waruam.Length > (uint)bpeusp.vskuhm(0x2),
                    item.warual != null && (uint)item.warual.Length > (uint)bpeusp.vskuhm(0x2),
                };
                var all = ToFlags(klist);
                writer.oonftg(bpeusp.vskuhm(0x12), bpeusp.vskuhm(0x5));
                writer.oonftm(item.Name);
                writer.oonftg(all, bpeusp.vskuhm(0x6));
                if ((all & bpeusp.vskuhm(0x0)) != 0)
                {
                    writer.oonftm(item.xcwdmq);
                }
                if ((all & bpeusp.vskuhm(0x3)) != 0)
                {
                    writer.oonftq(item.xcwdmr.Value);
                }
                if ((all & bpeusp.vskuhm(0x5)) != 0)
                {
                    writer.oonftm(item.waruak);
                }
                if ((all & bpeusp.vskuhm(0x11)) != 0)
                {
                    writer.oonfto(item.waruam);
                }
                if ((all & bpeusp.vskuhm(0xc)) != 0)
                {
                    writer.oonfto(item.warual);
                }
            }
        }

        /// <summary>
        /// Each text writes a marker, then flags for xcwdmq and Name, then always the UTF-8 bytes
        /// of vbldoe.
        /// </summary>
        private static void WriteTexts(bpesgl writer, bpesfs record)
        {
            if (record.whnbfb == null)
            {
                return;
            }
            foreach (var item in record.whnbfb)
            {
                var klist = new bool[]{
                    !string.IsNullOrEmpty(item.xcwdmq),
                    !string.IsNullOrEmpty(item.Name),
                };
                var flags = ToFlags(klist);
                writer.oonftg(bpeusp.vskuhm(0x1), bpeusp.vskuhm(0x5));
                writer.oonftg(flags, bpeusp.vskuhm(0x3));
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    writer.oonftm(item.xcwdmq);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    writer.oonftm(item.Name);
                }
                // vbldoe must not be null, because Encoding.UTF8.GetBytes throws
                // ArgumentNullException for a null string.
                var textBytes = Encoding.UTF8.GetBytes(item.vbldoe);
                writer.oonfto(textBytes);
            }
        }

        /// <summary>
        /// Each string in whnbez is written after its own marker with no presence flags, so empty
        /// strings are written too.
        /// </summary>
        private static void WriteStrings(bpesgl writer, bpesfs record)
        {
            if (record.whnbez == null)
            {
                return;
            }
            foreach (var item in record.whnbez)
            {
                writer.oonftg(bpeusp.vskuhm(0x6), bpeusp.vskuhm(0x5));
                writer.oonftm(item);
            }
        }

        /// <summary>
        /// Each whnbey entry is first split by bpesgb.wnnvmt. ovlvwz is always written, while
        /// ovlvxb, ovlvxa and ovlvxc depend on their flags.
        /// </summary>
        private static void WriteParsedStrings(bpesgl writer, bpesfs record)
        {
            if (record.whnbey == null)
            {
                return;
            }
            foreach (var item in record.whnbey)
            {
                var parsed = bpesgb.wnnvmt(item);
                var klist = new bool[]{
                    !string.IsNullOrEmpty(parsed.ovlvxb),
                    !string.IsNullOrEmpty(parsed.ovlvxa),
                    !string.IsNullOrEmpty(parsed.ovlvxc),
                };
                var flags = ToFlags(klist);
                writer.oonftg(bpeusp.vskuhm(0x5b), bpeusp.vskuhm(0x5));
                writer.oonftm(parsed.ovlvwz);
                writer.oonftg(flags, bpeusp.vskuhm(0x4));
                if ((flags & bpeusp.vskuhm(0x0)) != 0)
                {
                    writer.oonftm(parsed.ovlvxb);
                }
                if ((flags & bpeusp.vskuhm(0x3)) != 0)
                {
                    writer.oonftm(parsed.ovlvxa);
                }
                if ((flags & bpeusp.vskuhm(0x5)) != 0)
                {
                    writer.oonftm(parsed.ovlvxc);
                }
            }
        }

        /// <summary>
        /// Writes nothing, not even the marker, when whnbex is null or all six of its strings are
        /// null or empty.
        /// </summary>
        private static void WriteDetails(bpesgl writer, bpesfs record)
        {
            if (record.whnbex == null)
            {
                return;
            }
            var item = record.whnbex;
            var klist = new bool[]{
                !string.IsNullOrEmpty(item.tlsegy),
                !string.IsNullOrEmpty(item.Name),
                !string.IsNullOrEmpty(item.tlsegz),
                !string.IsNullOrEmpty(item.tlseha),
                !string.IsNullOrEmpty(item.tlsehb),
                !string.IsNullOrEmpty(item.tlsehc),
            };
            var all = ToFlags(klist);
            if (all == 0)
            {
                return;
            }
            writer.oonftg(bpeusp.vskuhm(0x5), bpeusp.vskuhm(0x5));
            writer.oonftg(all, bpeusp.vskuhm(0x1));
            if ((all & bpeusp.vskuhm(0x0)) != 0)
            {
                writer.oonftm(item.tlsegy);
            }
            if ((all & bpeusp.vskuhm(0x3)) != 0)
            {
                writer.oonftm(item.Name);
            }
            if ((all & bpeusp.vskuhm(0x5)) != 0)
            {
                writer.oonftm(item.tlsegz);
            }
            if ((all & bpeusp.vskuhm(0x11)) != 0)
            {
                writer.oonftm(item.tlseha);
            }
            if ((all & bpeusp.vskuhm(0xc)) != 0)
            {
                writer.oonftm(item.tlsehb);
            }
            if ((all & bpeusp.vskuhm(0x2e)) != 0)
            {
                writer.oonftm(item.tlsehc);
            }
        }

        /// <summary>
        /// A null owner writes nothing. Otherwise NeedsExtendedOwner picks between the four-field
        /// and six-field forms, which use different markers.
        /// </summary>
        private static void WriteOwner(bpesgl writer, bpesfs record)
        {
            if (record.whnbew == null)
            {
                return;
            }
            var owner = record.whnbew;
            if (NeedsExtendedOwner(owner))
            {
                WriteOwnerLong(writer, owner);
            }
            else
            {
                WriteOwnerShort(writer, owner);
            }
        }

        /// <summary>
        /// For a record with only whnber and whnbes set, the list is {true, false, false, true}.
        /// After the marker and flags, only whnber and then whnbes are written.
        /// </summary>
        private static void WriteHeader(bpesgl writer, bpesfs record)
        {
            var klist = new bool[]{
                !string.IsNullOrEmpty(record.whnber),
                record.whnbet != null,
                record.whnbeu != null,
                !string.IsNullOrEmpty(record.whnbes),
            };
            var all = ToFlags(klist);
            if (all == 0)
            {
                return;
            }
            writer.oonftg(bpeusp.vskuhm(0x0), bpeusp.vskuhm(0x5));
            writer.oonftg(all, bpeusp.vskuhm(0x5));
            if ((all & bpeusp.vskuhm(0x0)) != 0)
            {
                writer.oonftm(record.whnber);
            }
            if ((all & bpeusp.vskuhm(0x3)) != 0)
            {
                writer.oonftq(record.whnbet.Value);
            }
            if ((all & bpeusp.vskuhm(0x5)) != 0)
            {
                writer.oonftq(record.whnbeu.Value);
            }
            if ((all & bpeusp.vskuhm(0x11)) != 0)
            {
                writer.oonftm(record.whnbes);
            }
        }

        /// <summary>
        /// Same fields and order as WriteHeader, plus whnbev as a fifth field under its own marker
        /// and flag width.
        /// </summary>
        private static void WriteExtendedHeader(bpesgl writer, bpesfs record)
        {
            var klist = new bool[]{
                !string.IsNullOrEmpty(record.whnber),
                record.whnbet != null,
                record.whnbeu != null,
                !string.IsNullOrEmpty(record.whnbes),
                record.whnbev != null,
            };
            var all = ToFlags(klist);
            if (all == 0)
            {
                return;
            }
            writer.oonftg(bpeusp.vskuhm(0x31), bpeusp.vskuhm(0x5));
            writer.oonftg(all, bpeusp.vskuhm(0x11));
            if ((all & bpeusp.vskuhm(0x0)) != 0)
            {
                writer.oonftm(record.whnber);
            }
            if ((all & bpeusp.vskuhm(0x3)) != 0)
            {
                writer.oonftq(record.whnbet.Value);
            }
            if ((all & bpeusp.vskuhm(0x5)) != 0)
            {
                writer.oonftq(record.whnbeu.Value);
            }
            if ((all & bpeusp.vskuhm(0x11)) != 0)
            {
                writer.oonftm(record.whnbes);
            }
            if ((all & bpeusp.vskuhm(0xc)) != 0)
            {
                writer.oonftq(record.whnbev.Value);
            }
        }

        /// <summary>
        /// Returns true when the owner carries a field that only the long form holds: a non-empty
        /// ptjyom, or a ptjyoo longer than the limit.
        /// </summary>
        private static bool NeedsExtendedOwner(bpesfu owner)
        {
            if (!string.IsNullOrEmpty(owner.ptjyom))
            {
                return true;
            }
            if (owner.ptjyoo != null)
            {
                return (uint)owner.ptjyoo.Length > (uint)bpeusp.vskuhm(0x2);
            }
            return false;
        }

        /// <summary>
        /// Writes four string fields. It is reached only when NeedsExtendedOwner returned false,
        /// and ptjyom and ptjyoo are not part of this form.
        /// </summary>
        private static void WriteOwnerShort(bpesgl writer, bpesfu owner)
        {
            var klist = new bool[]{
                !string.IsNullOrEmpty(owner.ptjyok),
                !string.IsNullOrEmpty(owner.Name),
                !string.IsNullOrEmpty(owner.ptjyon),
                !string.IsNullOrEmpty(owner.ptjyol),
            };
            var all = ToFlags(klist);
            if (all == 0)
            {
                return;
            }
            writer.oonftg(bpeusp.vskuhm(0x4), bpeusp.vskuhm(0x5));
            writer.oonftg(all, bpeusp.vskuhm(0x5));
            if ((all & bpeusp.vskuhm(0x0)) != 0)
            {
                writer.oonftm(owner.ptjyok);
            }
            if ((all & bpeusp.vskuhm(0x3)) != 0)
            {
                writer.oonftm(owner.Name);
            }
            if ((all & bpeusp.vskuhm(0x5)) != 0)
            {
                writer.oonftm(owner.ptjyon);
            }
            if ((all & bpeusp.vskuhm(0x11)) != 0)
            {
                writer.oonftm(owner.ptjyol);
            }
        }

        /// <summary>
        /// Writes the same first four fields as the short form, then ptjyom and ptjyoo, under its
        /// own marker.
        /// </summary>
        private static void WriteOwnerLong(bpesgl writer, bpesfu owner)
        {
            var klist = new bool[]{
                !string.IsNullOrEmpty(owner.ptjyok),
                !string.IsNullOrEmpty(owner.Name),
                !string.IsNullOrEmpty(owner.ptjyon),
                !string.IsNullOrEmpty(owner.ptjyol),
                !string.IsNullOrEmpty(owner.ptjyom),
                owner.ptjyoo != null
                && (uint)owner.ptjyoo.Length > (uint)bpeusp.vskuhm(0x2)
            };
            var all = ToFlags(klist);
            if (all == 0)
            {
                return;
            }
            writer.oonftg(bpeusp.vskuhm(0x2c), bpeusp.vskuhm(0x5));
            writer.oonftg(all, bpeusp.vskuhm(0x1));
            if ((all & bpeusp.vskuhm(0x0)) != 0)
            {
                writer.oonftm(owner.ptjyok);
            }
            if ((all & bpeusp.vskuhm(0x3)) != 0)
            {
                writer.oonftm(owner.Name);
            }
            if ((all & bpeusp.vskuhm(0x5)) != 0)
            {
                writer.oonftm(owner.ptjyon);
            }
            if ((all & bpeusp.vskuhm(0x11)) != 0)
            {
                writer.oonftm(owner.ptjyol);
            }
            if ((all & bpeusp.vskuhm(0xc)) != 0)
            {
                writer.oonftm(owner.ptjyom);
            }
            if ((all & bpeusp.vskuhm(0x2e)) != 0)
            {
                writer.oonfto(owner.ptjyoo);
            }
        }

        /// <summary>
        /// Returns true when either shared bpesdh field is present; each item writer uses this as
        /// the first entry of its list to decide whether WriteBaseFields runs.
        /// </summary>
        private bool HasBaseFields(bpesdh item)
        {
            if (!string.IsNullOrEmpty(item.xcwdmq))
            {
                return true;
            }
            return item.xcwdmr.HasValue;
        }

        /// <summary>
        /// Writes a separate flag word for the two shared bpesdh fields. Only the two slots
        /// assigned here can be set; the remaining array entries stay false.
        /// </summary>
        private void WriteBaseFields(bpesgl writer, bpesdh item)
        {
            bool[] klist = new bool[bpeusp.vskuhm(0x4)];
            klist[bpeusp.vskuhm(0x2)] = !string.IsNullOrEmpty(item.xcwdmq);
            klist[bpeusp.vskuhm(0x3)] = item.xcwdmr.HasValue;
            var flags = ToFlags(klist);
            writer.oonftg(flags, bpeusp.vskuhm(0x4));
            if ((flags & bpeusp.vskuhm(0x0)) != 0)
            {
                writer.oonftm(item.xcwdmq);
            }
            if ((flags & bpeusp.vskuhm(0x5)) != 0)
            {
                writer.oonftq(item.xcwdmr.Value);
            }
        }

        /// <summary>
        /// Packs the bools into one int by walking from the last element toward the first, shifting
        /// the accumulator left before OR-ing in one of two constants chosen by each bool. The
        /// element order in each caller's list therefore decides where each field's flag lands.
        /// Changing a list's order or length changes the flags written and must be matched by the
        /// caller's mask tests.
        /// </summary>
        private static int ToFlags(params bool[] values)
        {
            var flags = bpeusp.vskuhm(0x2);
            var num = values.Length - bpeusp.vskuhm(0x0);
            for (; num >= bpeusp.vskuhm(0x2); num -= bpeusp.vskuhm(0x0))
            {
                flags <<= bpeusp.vskuhm(0x0);
                flags |= values[num] ? bpeusp.vskuhm(0x0) : bpeusp.vskuhm(0x2);
            }
            return flags;
        }
    }
}
