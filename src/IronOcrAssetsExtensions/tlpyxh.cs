/*
 * Serializes a list of tlpyzc records into bytes through a tlpyzv writer and keeps the results in
 * fields that the properties expose. ehjudc is the entry point: it passes each record to
 * WriteRecord, stops at the first record that takes the compact path, writes a closing marker if
 * no record did, captures the stream into rawData and then appends the trailer. Each section
 * writer builds a bool array of which optional fields are present and packs it with ToFlags. It
 * then writes a marker and the mask, followed only by the fields whose bits are set, so a reader
 * must test the same bits in the same order. When key bytes are set, the final output is the key
 * followed by the serialized bytes, and that buffer is passed with the key to tlpyxw.ulljnq.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{

    internal sealed partial class tlpyxh
    {

        /// <summary>
        /// Stream contents captured by ehjudc after all records and the parameterless emljru call
        /// but before the trailer is written; it keeps the constructor's array until ehjudc runs
        /// with a non-empty list.
        /// </summary>
        public byte[] gdhsah
        {
            get
            {
                return this.rawData;
            }
        }

        /// <summary>
        /// Final result of ehjudc: the stream contents including the trailer, with the key bytes in
        /// front and passed through tlpyxw.ulljnq when gdhsak is non-empty.
        /// </summary>
        public byte[] gdhsai
        {
            get
            {
                return this.outputData;
            }
        }

        /// <summary>
        /// Bytes written after rawData is captured; null is allowed, and GetTrailer then
        /// substitutes a new array.
        /// </summary>
        public byte[] gdhsaj
        {
            get
            {
                return this.trailerData;
            }

            set
            {
                this.trailerData = value;
            }
        }

        /// <summary>
        /// When this array has a non-zero length, ehjudc puts it in front of the output, so it must
        /// be set before ehjudc runs to have an effect on outputData.
        /// </summary>
        public byte[] gdhsak
        {
            get
            {
                return this.keyData;
            }

            set
            {
                this.keyData = value;
            }
        }

        /// <summary>
        /// Read by WriteMetadata for every full record and by the last check in CanWriteCompact,
        /// which tests whether it is a tlpyti.
        /// </summary>
        public tlpyum Metadata
        {
            get
            {
                return this.metadata;
            }

            set
            {
                this.metadata = value;
            }
        }

        /// <summary>
        /// ehjudc replaces rawData and outputData each time it runs with at least one record.
        /// </summary>
        private byte[] rawData;

        private byte[] outputData;

        private byte[] trailerData;

        private byte[] keyData;

        private tlpyum metadata;

        /// <summary>
        /// Starts all three arrays at the length returned by tlqbmv.cxgscu(1), so the getters
        /// return arrays before ehjudc runs; trailerData is left null, which makes GetTrailer fall
        /// back to a new array.
        /// </summary>
        public tlpyxh()
        {
            this.rawData = new byte[tlqbmv.cxgscu(1)];
            this.outputData = new byte[tlqbmv.cxgscu(1)];
            this.gdhsak = new byte[tlqbmv.cxgscu(1)];
        }

        /// <summary>
        /// Returns without changing any field when the list is empty, so the rawData and outputData
        /// from an earlier run or from the constructor stay in place; a null list throws on Count.
        /// </summary>
        internal void ehjudc(IList<tlpyzc> records)
        {
            byte[] trailer;
            if (records.Count == 0)
            {
                return;
            }

            // ToArray on a MemoryStream still returns its contents after the stream is closed, so
            // reading it after the using block works whether or not disposing the writer closes
            // it.
            var stream = new MemoryStream();
            using (var writer = new tlpyzv(stream))
            {
                // done holds the result for the last record written; the loop stops at the first
                // compact record, so any records after it are not written.
                bool done = false;
                foreach (var record in records)
                {
                    done = this.WriteRecord(writer, record);
                    if (done)
                    {
                        break;
                    }
                }

                // The closing marker is written only when no record took the compact path, so a
                // stream that ends in a compact record has no such marker.
                if (!done)
                {
                    writer.emljru((long)tlqbmv.cxgscu(1), tlqbmv.cxgscu(18));
                }

                // The parameterless call comes before the capture, so rawData includes whatever it
                // writes but not the trailer.
                writer.emljru();
                this.rawData = stream.ToArray();
                // The trailer goes through emljrv only after rawData is taken, so it appears in
                // outputData alone.
                trailer = this.GetTrailer();
                writer.emljrv(trailer);
            }

            // The stream is read again after the writer is disposed, so the trailer and anything
            // written on disposal are included.
            byte[] output = stream.ToArray();
            // Key bytes go first and the serialized bytes after them; for example, a 4-byte key
            // and 10 output bytes give a 14-byte array with the key at indexes 0 to 3 and the
            // output copied in from index 4.
            if (this.gdhsak.Length != 0)
            {
                var combined = new byte[this.gdhsak.Length + output.Length];
                Array.Copy(output, tlqbmv.cxgscu(1), combined, this.gdhsak.Length, output.Length);
                Array.Copy(this.gdhsak, combined, this.gdhsak.Length);
                // The key length passed here is the index where the serialized bytes begin in
                // combined, and output.Length is their count.
                tlpyxw.ulljnq(combined, this.gdhsak, this.gdhsak.Length, output.Length);
                output = combined;
            }

            this.outputData = output;
        }

        /// <summary>
        /// Decides for each record whether WriteRecord uses qjg or WriteFullRecord. Each early
        /// check returns the result of comparing tlqbmv.cxgscu(1) with zero, and only a record that
        /// gets past every check reaches the final test on the Metadata type.
        /// </summary>
        private bool CanWriteCompact(tlpyzc record)
        {
            if (record.wxbxej.HasValue)
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            if (record.wxbxel.HasValue)
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            if (record.wxbxem != null)
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            if (record.wxbxeo != null && record.wxbxeo.Count > tlqbmv.cxgscu(1))
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            if (record.wxbxep != null && record.wxbxep.Count > tlqbmv.cxgscu(1))
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            if (record.wxbxer != null && record.wxbxer.Count > tlqbmv.cxgscu(1))
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            if (record.wxbxeq != null && record.wxbxeq.Count > tlqbmv.cxgscu(1))
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            // The count of wxbxes is compared with tlqbmv.cxgscu(0). A larger count returns early;
            // an equal count makes each entry be checked, and any entry that is not a tlpyww, or
            // that has any of its four nullable values set, returns early.
            if (record.wxbxes != null)
            {
                if (record.wxbxes.Count > tlqbmv.cxgscu(0))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }

                if (record.wxbxes.Count == tlqbmv.cxgscu(0))
                {
                    foreach (var entry in record.wxbxes)
                    {
                        var number = entry as tlpyww;
                        if (number == null)
                        {
                            return tlqbmv.cxgscu(1) != 0;
                        }

                        if (number.wxwcyy.HasValue ||
                            number.wxwcyx.HasValue ||
                            number.llceol.HasValue ||
                            number.wxwcyw.HasValue)
                        {
                            return tlqbmv.cxgscu(1) != 0;
                        }
                    }
                }
            }

            // A null id passes, but an id that is present and does not parse as an int returns
            // early; an empty string fails int.TryParse, so it returns early as well.
            var id = record.wxbxeh;
            if (id != null)
            {
                int parsedId;
                if (!int.TryParse(id, out parsedId))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
            }

            // Only the Year part of wxbxek is compared, against tlqbmv.cxgscu(854); the month, day
            // and time do not affect the result.
            if (record.wxbxek.HasValue)
            {
                var date = record.wxbxek.Value;
                if (date.Year > tlqbmv.cxgscu(854))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
            }

            // Reached only when no earlier check returned; a null Metadata makes the is test
            // false.
            return this.Metadata is tlpyti;
        }

        /// <summary>
        /// A null trailer is replaced by a new array of length tlqbmv.cxgscu(1), so emljrv always
        /// gets an array. A trailer that is set is returned as the same instance.
        /// </summary>
        private byte[] GetTrailer()
        {
            var trailer = this.gdhsaj;
            if (trailer == null)
            {
                return new byte[tlqbmv.cxgscu(1)];
            }

            return trailer;
        }

        /// <summary>
        /// Returns the CanWriteCompact result from both branches; ehjudc uses it to stop its loop
        /// and to decide whether to write the closing marker.
        /// </summary>
        private bool WriteRecord(tlpyzv writer, tlpyzc record)
        {
            var compact = this.CanWriteCompact(record);
            if (compact)
            {
                qjg(writer, record);
                return compact;
            }

            this.WriteFullRecord(writer, record);
            return compact;
        }

        /// <summary>
        /// Writes the sections in a fixed order: header, descriptor, details, parsed values, tags,
        /// texts, items, entries, metadata. Reordering these calls changes the byte layout a reader
        /// expects, and each section method skips itself when its data is absent.
        /// </summary>
        private void WriteFullRecord(tlpyzv writer, tlpyzc record)
        {
            var extended = this.HasExtendedHeader(record);
            if (extended)
            {
                WriteExtendedHeader(writer, record);
            }
            else
            {
                WriteHeader(writer, record);
            }

            WriteDescriptor(writer, record);
            WriteDetails(writer, record);
            WriteParsedValues(writer, record);
            WriteTags(writer, record);
            WriteTexts(writer, record);
            WriteItems(writer, record);
            this.WriteEntries(writer, record);
            this.WriteMetadata(writer, record);
        }

        /// <summary>
        /// The result depends only on whether wxbxel is present. An absent value returns the
        /// comparison of tlqbmv.cxgscu(1) with zero, and a present one returns that of cxgscu(0);
        /// WriteExtendedHeader is the only header writer that includes wxbxel.
        /// </summary>
        private bool HasExtendedHeader(tlpyzc record)
        {
            if (!record.wxbxel.HasValue)
            {
                return tlqbmv.cxgscu(1) != 0;
            }

            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// Writes nothing when Metadata is null. Otherwise it writes a marker and ytxvut, and only
        /// when Metadata is also a tlpyzd it adds a parameterless emljru call and the bytes that
        /// Metadata serializes through a BinaryWriter.
        /// </summary>
        private void WriteMetadata(tlpyzv writer, tlpyzc record)
        {
            var current = this.Metadata;
            if (current == null)
            {
                return;
            }

            writer.emljru((long)tlqbmv.cxgscu(46), tlqbmv.cxgscu(18));
            writer.emljru(current.ytxvut);
            var serializable = current as tlpyzd;
            if (serializable == null)
            {
                return;
            }

            // The BinaryWriter is disposed before ToArray so its buffered data reaches the stream;
            // disposing it also closes the MemoryStream, but ToArray still returns the contents.
            var stream = new MemoryStream();
            using (var binaryWriter = new BinaryWriter(stream))
            {
                serializable.vtbsso(binaryWriter);
            }

            writer.emljru();
            writer.emljrv(stream.ToArray());
        }

        /// <summary>
        /// Writes the entries of wxbxes in list order through WriteEntry; a null list writes
        /// nothing.
        /// </summary>
        private void WriteEntries(tlpyzv writer, tlpyzc record)
        {
            if (record.wxbxes == null)
            {
                return;
            }

            foreach (var entry in record.wxbxes)
            {
                this.WriteEntry(writer, entry);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of the entry, testing tlpyww, tlpywv, tlpywu, tlpywx and
        /// tlpywt in that order; the first match writes and returns, so a subclass of a tested type
        /// is handled by the earliest test it matches. Each of these kinds writes a shared marker,
        /// its own type code and its mask, then its set fields, and writes nothing at all when its
        /// mask is zero. Any other entry goes to the generic path at the end.
        /// </summary>
        private void WriteEntry(tlpyzv writer, tlpywr entry)
        {
            var number = entry as tlpyww;
            if (number != null)
            {
                // ToFlags combines these in array order; the first flag says whether
                // WriteEntryHeader runs before the type's own fields.
                bool[] numberFlags =
                {
                    this.HasEntryHeader(number),
                    number.wxwcyw.HasValue,
                    number.wxwcyy.HasValue,
                    number.wxwcyx.HasValue,
                    number.wxwcyw.HasValue,
                    !string.IsNullOrEmpty(number.wxwcyw)
                };
                var numberMask = ToFlags(numberFlags);
                if (numberMask == 0)
                {
                    return;
                }

                // Marker, then the type code for this entry kind, then the mask; the second
                // argument of the mask call differs between entry kinds.
                writer.emljru((long)tlqbmv.cxgscu(77), tlqbmv.cxgscu(18));
                writer.emljru((long)tlqbmv.cxgscu(18), tlqbmv.cxgscu(5));
                writer.emljru((long)numberMask, tlqbmv.cxgscu(17));
                // Fields are tested and written in the same order as the flags array, so a reader
                // must check the bits in that order to stay aligned.
                if ((numberMask & tlqbmv.cxgscu(0)) != 0)
                {
                    this.WriteEntryHeader(writer, number);
                }

                if ((numberMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljru((uint)number.wxwcyw.Value);
                }

                if ((numberMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljru((uint)number.wxwcyy.Value);
                }

                if ((numberMask & tlqbmv.cxgscu(77)) != 0)
                {
                    writer.emljru((uint)number.wxwcyx.Value);
                }

                if ((numberMask & tlqbmv.cxgscu(122)) != 0)
                {
                    writer.emljru(number.wxwcyw.Value.Ticks);
                }

                if ((numberMask & tlqbmv.cxgscu(56)) != 0)
                {
                    writer.emljru(number.wxwcyw);
                }

                return;
            }

            // For text entries both later flags depend on ifngnq, one on it being non-empty and
            // one on the result of tlpyxw.ulljnq for it; depending on the bits, the text is
            // written through emljru, emljrv or both.
            var textEntry = entry as tlpywv;
            if (textEntry != null)
            {
                bool[] textFlags =
                {
                    this.HasEntryHeader(textEntry),
                    !string.IsNullOrEmpty(textEntry.ifngnq),
                    !tlpyxw.ulljnq(textEntry.ifngnq)
                };
                var textMask = ToFlags(textFlags);
                if (textMask == 0)
                {
                    return;
                }

                writer.emljru((long)tlqbmv.cxgscu(77), tlqbmv.cxgscu(18));
                writer.emljru((long)tlqbmv.cxgscu(5), tlqbmv.cxgscu(5));
                writer.emljru((long)textMask, tlqbmv.cxgscu(5));
                if ((textMask & tlqbmv.cxgscu(0)) != 0)
                {
                    this.WriteEntryHeader(writer, textEntry);
                }

                if ((textMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljru(textEntry.ifngnq);
                }

                if ((textMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljrv(textEntry.ifngnq);
                }

                return;
            }

            // Pair entries write qecdby and qecdbz only when they are non-empty, and an entry with
            // neither and no header writes nothing.
            var pairEntry = entry as tlpywu;
            if (pairEntry != null)
            {
                bool[] pairFlags =
                {
                    this.HasEntryHeader(pairEntry),
                    !string.IsNullOrEmpty(pairEntry.qecdby),
                    !string.IsNullOrEmpty(pairEntry.qecdbz)
                };
                var pairMask = ToFlags(pairFlags);
                if (pairMask == 0)
                {
                    return;
                }

                writer.emljru((long)tlqbmv.cxgscu(77), tlqbmv.cxgscu(18));
                writer.emljru((long)tlqbmv.cxgscu(20), tlqbmv.cxgscu(5));
                writer.emljru((long)pairMask, tlqbmv.cxgscu(5));
                if ((pairMask & tlqbmv.cxgscu(0)) != 0)
                {
                    this.WriteEntryHeader(writer, pairEntry);
                }

                if ((pairMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljru(pairEntry.qecdby);
                }

                if ((pairMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljru(pairEntry.qecdbz);
                }

                return;
            }

            // For value entries, both the type code and the second argument of the mask call
            // depend on whether fdmhih is non-empty, so this one kind is written under one of two
            // codes.
            var valueEntry = entry as tlpywx;
            if (valueEntry != null)
            {
                bool hasText = !string.IsNullOrEmpty(valueEntry.fdmhih);
                string typeName = valueEntry.fdmhig;
                bool[] valueFlags =
                {
                    this.HasEntryHeader(valueEntry),
                    !string.IsNullOrEmpty(typeName),
                    valueEntry.fdmhig.HasValue,
                    hasText
                };

                var valueMask = ToFlags(valueFlags);
                if (valueMask == 0)
                {
                    return;
                }

                writer.emljru((long)tlqbmv.cxgscu(77), tlqbmv.cxgscu(18));
                writer.emljru((long)(hasText ? tlqbmv.cxgscu(17) : tlqbmv.cxgscu(32)), tlqbmv.cxgscu(5));
                writer.emljru((long)valueMask, hasText ? tlqbmv.cxgscu(18) : tlqbmv.cxgscu(5));
                if ((valueMask & tlqbmv.cxgscu(0)) != 0)
                {
                    this.WriteEntryHeader(writer, valueEntry);
                }

                if ((valueMask & tlqbmv.cxgscu(20)) != 0)
                {
                    // Only a bool is written here, true when typeName equals "GInt" under an
                    // ordinal, case-insensitive comparison; the name itself is not written.
                    writer.emljru(string.Equals("GInt", typeName, StringComparison.OrdinalIgnoreCase));
                }

                if ((valueMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljru(valueEntry.fdmhig.Value);
                }

                if ((valueMask & tlqbmv.cxgscu(77)) != 0)
                {
                    writer.emljru(valueEntry.fdmhih);
                }

                return;
            }

            // Range entries use the same layout as pair entries, with xmgvgj and xmgvgk and a
            // different type code.
            var rangeEntry = entry as tlpywt;
            if (rangeEntry != null)
            {
                bool[] rangeFlags =
                {
                    this.HasEntryHeader(rangeEntry),
                    !string.IsNullOrEmpty(rangeEntry.xmgvgj),
                    !string.IsNullOrEmpty(rangeEntry.xmgvgk)
                };
                var rangeMask = ToFlags(rangeFlags);
                if (rangeMask == 0)
                {
                    return;
                }

                writer.emljru((long)tlqbmv.cxgscu(77), tlqbmv.cxgscu(18));
                writer.emljru((long)tlqbmv.cxgscu(0), tlqbmv.cxgscu(5));
                writer.emljru((long)rangeMask, tlqbmv.cxgscu(5));
                if ((rangeMask & tlqbmv.cxgscu(0)) != 0)
                {
                    this.WriteEntryHeader(writer, rangeEntry);
                }

                if ((rangeMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljru(rangeEntry.xmgvgj);
                }

                if ((rangeMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljru(rangeEntry.xmgvgk);
                }
                return;
            }

            // Generic path: a marker, a type code and the entry Name. Nothing more is written
            // unless the entry is a tlpyzd, in which case the length of its serialized bytes
            // follows, and only a non-zero length is followed by a parameterless call and the
            // bytes, so a reader reads the length first.
            writer.emljru((long)tlqbmv.cxgscu(77), tlqbmv.cxgscu(18));
            writer.emljru((long)tlqbmv.cxgscu(31), tlqbmv.cxgscu(5));
            writer.emljru(entry.Name);
            var serializable = entry as tlpyzd;
            if (serializable == null)
            {
                return;
            }

            var stream = new MemoryStream();
            using (var binaryWriter = new BinaryWriter(stream))
            {
                serializable.vtbsso(binaryWriter);
            }

            var output = stream.ToArray();
            writer.emljru(output.Length);
            if (output.Length != 0)
            {
                writer.emljru();
                writer.emljru(output);
            }
        }

        /// <summary>
        /// For each item in wxbxeq, writes a marker, the mask and Name, then the fields whose bits
        /// are set. Unlike entries, an item is written even when its mask is zero, because Name
        /// always follows; the two array fields count as present only when their length exceeds
        /// tlqbmv.cxgscu(1).
        /// </summary>
        private static void WriteItems(tlpyzv writer, tlpyzc record)
        {
            if (record.wxbxeq == null)
            {
                return;
            }

            foreach (var item in record.wxbxeq)
            {
                bool[] itemFlags =
                {
                    !string.IsNullOrEmpty(item.llceok),
                    item.llceol.HasValue,
                    !string.IsNullOrEmpty(item.ciscwm),
                    item.ciscwo != null && item.ciscwo.Length > tlqbmv.cxgscu(1),
                    item.ciscwn != null && item.ciscwn.Length > tlqbmv.cxgscu(1)
                };

                var itemMask = ToFlags(itemFlags);
                writer.emljru((long)tlqbmv.cxgscu(31), tlqbmv.cxgscu(18));
                writer.emljru((long)itemMask, tlqbmv.cxgscu(32));
                writer.emljru(item.Name);

                if ((itemMask & tlqbmv.cxgscu(0)) != 0)
                {
                    writer.emljru(item.llceok);
                }

                if ((itemMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljrv(item.llceol.Value);
                }

                if ((itemMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljru(item.ciscwm);
                }

                if ((itemMask & tlqbmv.cxgscu(77)) != 0)
                {
                    writer.emljrv(item.ciscwo);
                }

                if ((itemMask & tlqbmv.cxgscu(122)) != 0)
                {
                    writer.emljrv(item.ciscwn);
                }
            }
        }

        /// <summary>
        /// Each text writes a marker, a mask of two flags and the optional llceok and Name, then
        /// always writes kxgiyo as UTF-8 bytes through emljrv; Encoding.UTF8.GetBytes throws
        /// ArgumentNullException when kxgiyo is null.
        /// </summary>
        private static void WriteTexts(tlpyzv writer, tlpyzc record)
        {
            byte[] textBytes;
            int textMask;
            if (record.wxbxer == null)
            {
                return;
            }

            foreach (var text in record.wxbxer)
            {
                bool[] textFlags =
                {
                    !string.IsNullOrEmpty(text.llceok),
                    !string.IsNullOrEmpty(text.Name)
                };
                textMask = ToFlags(textFlags);
                writer.emljru((long)tlqbmv.cxgscu(17), tlqbmv.cxgscu(18));
                writer.emljru((long)textMask, tlqbmv.cxgscu(20));
                if ((textMask & tlqbmv.cxgscu(0)) != 0)
                {
                    writer.emljru(text.llceok);
                }

                if ((textMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljru(text.Name);
                }

                textBytes = System.Text.Encoding.UTF8.GetBytes(text.kxgiyo);
                writer.emljrv(textBytes);
            }
        }

        /// <summary>
        /// Each element of wxbxep is written as a marker followed by the value, with no mask or
        /// presence check, so every element is written.
        /// </summary>
        private static void WriteTags(tlpyzv writer, tlpyzc record)
        {
            if (record.wxbxep == null)
            {
                return;
            }

            foreach (var tag in record.wxbxep)
            {
                writer.emljru((long)tlqbmv.cxgscu(32), tlqbmv.cxgscu(18));
                writer.emljru(tag);
            }
        }

        /// <summary>
        /// Each string in wxbxeo is split by tlpyzl.xmwmhf. The mask is written before egshjc,
        /// which is always written, and the three optional parts follow according to their bits.
        /// </summary>
        private static void WriteParsedValues(tlpyzv writer, tlpyzc record)
        {
            if (record.wxbxeo == null)
            {
                return;
            }

            foreach (var text in record.wxbxeo)
            {
                var parsed = tlpyzl.xmwmhf(text);
                bool[] parsedFlags =
                {
                    !string.IsNullOrEmpty(parsed.egshje),
                    !string.IsNullOrEmpty(parsed.egshjd),
                    !string.IsNullOrEmpty(parsed.egshjf)
                };
                var parsedMask = ToFlags(parsedFlags);
                writer.emljru((long)tlqbmv.cxgscu(28), tlqbmv.cxgscu(18));
                writer.emljru((long)parsedMask, tlqbmv.cxgscu(5));
                writer.emljru(parsed.egshjc);
                if ((parsedMask & tlqbmv.cxgscu(0)) != 0)
                {
                    writer.emljru(parsed.egshje);
                }

                if ((parsedMask & tlqbmv.cxgscu(20)) != 0)
                {
                    writer.emljru(parsed.egshjd);
                }

                if ((parsedMask & tlqbmv.cxgscu(18)) != 0)
                {
                    writer.emljru(parsed.egshjf);
                }
            }
        }

        /// <summary>
        /// Handles the six optional strings of wxbxen; when it is null, or all six are empty, not
        /// even the marker is written.
        /// </summary>
        private static void WriteDetails(tlpyzv writer, tlpyzc record)
        {
            var details = record.wxbxen;
            if (details == null)
            {
                return;
            }

            bool[] detailFlags =
            {
                !string.IsNullOrEmpty(details.eisrcg),
                !string.IsNullOrEmpty(details.Name),
                !string.IsNullOrEmpty(details.eisrch),
                !string.IsNullOrEmpty(details.eisrci),
                !string.IsNullOrEmpty(details.eisrcj),
                !string.IsNullOrEmpty(details.eisrck)
            };

            var detailMask = ToFlags(detailFlags);
            if (detailMask == 0)
            {
                return;
            }

            writer.emljru((long)tlqbmv.cxgscu(18), tlqbmv.cxgscu(18));
            writer.emljru((long)detailMask, tlqbmv.cxgscu(17));
            if ((detailMask & tlqbmv.cxgscu(0)) != 0)
            {
                writer.emljru(details.eisrcg);
            }

            if ((detailMask & tlqbmv.cxgscu(20)) != 0)
            {
                writer.emljru(details.Name);
            }

            if ((detailMask & tlqbmv.cxgscu(18)) != 0)
            {
                writer.emljru(details.eisrch);
            }

            if ((detailMask & tlqbmv.cxgscu(77)) != 0)
            {
                writer.emljru(details.eisrci);
            }

            if ((detailMask & tlqbmv.cxgscu(122)) != 0)
            {
                writer.emljru(details.eisrcj);
            }

            if ((detailMask & tlqbmv.cxgscu(56)) != 0)
            {
                writer.emljru(details.eisrck);
            }
        }

        /// <summary>
        /// A null descriptor writes nothing; otherwise NeedsExtendedDescriptor picks between the
        /// two layouts, which use different markers.
        /// </summary>
        private static void WriteDescriptor(tlpyzv writer, tlpyzc record)
        {
            var descriptor = record.wxbxem;
            if (descriptor == null)
            {
                return;
            }

            if (NeedsExtendedDescriptor(descriptor))
            {
                WriteDescriptorExtended(writer, descriptor);
                return;
            }

            WriteDescriptorBasic(writer, descriptor);
        }

        /// <summary>
        /// Basic header with four optional fields. When all four are absent nothing is written, and
        /// the record's bytes then start with the next section; the two nullable values go through
        /// emljrv and the strings through emljru.
        /// </summary>
        private static void WriteHeader(tlpyzv writer, tlpyzc record)
        {
            bool[] headerFlags =
            {
                !string.IsNullOrEmpty(record.wxbxeh),
                record.wxbxej.HasValue,
                record.wxbxek.HasValue,
                !string.IsNullOrEmpty(record.wxbxei)
            };

            var headerMask = ToFlags(headerFlags);
            if (headerMask == 0)
            {
                return;
            }

            writer.emljru((long)tlqbmv.cxgscu(0), tlqbmv.cxgscu(18));
            writer.emljru((long)headerMask, tlqbmv.cxgscu(18));
            if ((headerMask & tlqbmv.cxgscu(0)) != 0)
            {
                writer.emljru(record.wxbxeh);
            }

            if ((headerMask & tlqbmv.cxgscu(20)) != 0)
            {
                writer.emljrv(record.wxbxej.Value);
            }

            if ((headerMask & tlqbmv.cxgscu(18)) != 0)
            {
                writer.emljrv(record.wxbxek.Value);
            }

            if ((headerMask & tlqbmv.cxgscu(77)) != 0)
            {
                writer.emljru(record.wxbxei);
            }
        }

        /// <summary>
        /// Same fields in the same order as WriteHeader, plus wxbxel last, under a different marker
        /// and a different second argument for the mask call.
        /// </summary>
        private static void WriteExtendedHeader(tlpyzv writer, tlpyzc record)
        {
            bool[] headerFlags =
            {
                !string.IsNullOrEmpty(record.wxbxeh),
                record.wxbxej.HasValue,
                record.wxbxek.HasValue,
                !string.IsNullOrEmpty(record.wxbxei),
                record.wxbxel.HasValue
            };

            var headerMask = ToFlags(headerFlags);
            if (headerMask == 0)
            {
                return;
            }

            writer.emljru((long)tlqbmv.cxgscu(65), tlqbmv.cxgscu(18));
            writer.emljru((long)headerMask, tlqbmv.cxgscu(77));
            if ((headerMask & tlqbmv.cxgscu(0)) != 0)
            {
                writer.emljru(record.wxbxeh);
            }

            if ((headerMask & tlqbmv.cxgscu(20)) != 0)
            {
                writer.emljrv(record.wxbxej.Value);
            }

            if ((headerMask & tlqbmv.cxgscu(18)) != 0)
            {
                writer.emljrv(record.wxbxek.Value);
            }

            if ((headerMask & tlqbmv.cxgscu(77)) != 0)
            {
                writer.emljru(record.wxbxei);
            }

            if ((headerMask & tlqbmv.cxgscu(122)) != 0)
            {
                writer.emljrv(record.wxbxel.Value);
            }
        }

        /// <summary>
        /// A non-empty opxjni returns the comparison of tlqbmv.cxgscu(0) with zero. Otherwise a
        /// non-null opxjng returns whether its length, compared as unsigned, exceeds cxgscu(1),
        /// which is the same length test as the sixth flag in WriteDescriptorExtended.
        /// </summary>
        private static bool NeedsExtendedDescriptor(tlpyze descriptor)
        {
            if (!string.IsNullOrEmpty(descriptor.opxjni))
            {
                return tlqbmv.cxgscu(0) != 0;
            }
            
            if (descriptor.opxjng != null)
            {
                return (uint)descriptor.opxjng.Length > (uint)tlqbmv.cxgscu(1);
            }

            return tlqbmv.cxgscu(1) != 0;
        }

        /// <summary>
        /// Four optional strings under their own marker; the layout holds no opxjni, so it is
        /// written only in the extended form.
        /// </summary>
        private static void WriteDescriptorBasic(tlpyzv writer, tlpyze descriptor)
        {
            bool[] descriptorFlags =
            {
                !string.IsNullOrEmpty(descriptor.opxjng),
                !string.IsNullOrEmpty(descriptor.Name),
                !string.IsNullOrEmpty(descriptor.opxjnj),
                !string.IsNullOrEmpty(descriptor.opxjnh)
            };
            var descriptorMask = ToFlags(descriptorFlags);
            if (descriptorMask == 0)
            {
                return;
            }

            writer.emljru((long)tlqbmv.cxgscu(5), tlqbmv.cxgscu(18));
            writer.emljru((long)descriptorMask, tlqbmv.cxgscu(18));
            if ((descriptorMask & tlqbmv.cxgscu(0)) != 0)
            {
                writer.emljru(descriptor.opxjng);
            }

            if ((descriptorMask & tlqbmv.cxgscu(20)) != 0)
            {
                writer.emljru(descriptor.Name);
            }

            if ((descriptorMask & tlqbmv.cxgscu(18)) != 0)
            {
                writer.emljru(descriptor.opxjnj);
            }

            if ((descriptorMask & tlqbmv.cxgscu(77)) != 0)
            {
                writer.emljru(descriptor.opxjnh);
            }
        }

        /// <summary>
        /// opxjng can be written twice, as a string through emljru under the first bit and again
        /// through emljrv under the sixth bit when its length passes the same test as in
        /// NeedsExtendedDescriptor.
        /// </summary>
        private static void WriteDescriptorExtended(tlpyzv writer, tlpyze descriptor)
        {
            bool[] descriptorFlags =
            {
                !string.IsNullOrEmpty(descriptor.opxjng),
                !string.IsNullOrEmpty(descriptor.Name),
                !string.IsNullOrEmpty(descriptor.opxjnj),
                !string.IsNullOrEmpty(descriptor.opxjnh),
                !string.IsNullOrEmpty(descriptor.opxjni),
                descriptor.opxjng != null && descriptor.opxjng.Length > tlqbmv.cxgscu(1)
            };

            var descriptorMask = ToFlags(descriptorFlags);
            if (descriptorMask == 0)
            {
                return;
            }

            writer.emljru((long)tlqbmv.cxgscu(85), tlqbmv.cxgscu(18));
            writer.emljru((long)descriptorMask, tlqbmv.cxgscu(17));
            if ((descriptorMask & tlqbmv.cxgscu(0)) != 0)
            {
                writer.emljru(descriptor.opxjng);
            }

            if ((descriptorMask & tlqbmv.cxgscu(20)) != 0)
            {
                writer.emljru(descriptor.Name);
            }

            if ((descriptorMask & tlqbmv.cxgscu(18)) != 0)
            {
                writer.emljru(descriptor.opxjnj);
            }

            if ((descriptorMask & tlqbmv.cxgscu(77)) != 0)
            {
                writer.emljru(descriptor.opxjnh);
            }

            if ((descriptorMask & tlqbmv.cxgscu(122)) != 0)
            {
                writer.emljru(descriptor.opxjni);
            }

            if ((descriptorMask & tlqbmv.cxgscu(56)) != 0)
            {
                writer.emljrv(descriptor.opxjng);
            }
        }

        /// <summary>
        /// A non-empty llceok returns the comparison of tlqbmv.cxgscu(0) with zero at once;
        /// otherwise the result is whether llceol has a value. Every typed entry uses this as its
        /// first flag, which gates WriteEntryHeader.
        /// </summary>
        private bool HasEntryHeader(tlpywr entry)
        {
            if (!string.IsNullOrEmpty(entry.llceok))
            {
                return tlqbmv.cxgscu(0) != 0;
            }

            return entry.llceol.HasValue;
        }

        /// <summary>
        /// The middle flag is always false, so its bit is never set and nothing is written for it.
        /// Keeping that slot makes llceol the third flag, and it is tested with the same value that
        /// marks the third flag in the other sections.
        /// </summary>
        private void WriteEntryHeader(tlpyzv writer, tlpywr entry)
        {
            bool[] headerFlags =
            {
                !string.IsNullOrEmpty(entry.llceok),
                false,
                entry.llceol.HasValue
            };

            var headerMask = ToFlags(headerFlags);
            writer.emljru((long)headerMask, tlqbmv.cxgscu(5));
            if ((headerMask & tlqbmv.cxgscu(0)) != 0)
            {
                writer.emljru(entry.llceok);
            }

            if ((headerMask & tlqbmv.cxgscu(18)) != 0)
            {
                writer.emljrv(entry.llceol.Value);
            }
        }

        /// <summary>
        /// Walks values from the last element to the first, shifting the accumulated value left and
        /// then OR-ing in a value chosen by the current bool, so values[0] is combined last, after
        /// every shift. The start value, step, shift amount and OR-ed values all come from
        /// tlqbmv.cxgscu, and callers test the resulting bits in array order.
        /// </summary>
        private static int ToFlags(params bool[] values)
        {
            var flags = tlqbmv.cxgscu(1);
            for (var index = values.Length - tlqbmv.cxgscu(0); index >= tlqbmv.cxgscu(1); index -= tlqbmv.cxgscu(0))
            {
                flags <<= tlqbmv.cxgscu(0);
                flags |= values[index] ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1);
            }

            return flags;
        }
    }

}
