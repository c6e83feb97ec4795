/*
 * Serializes a list of iodcrr entries into bytes through an iodcsk writer. The bytes written
 * before the trailer are kept in kulokf. The full output goes in kulokg, with kuloki placed in
 * front and passed through iodcql.csihfm when kuloki is non-empty. hnxyam drives the work: for
 * each entry, WriteEntry asks IsCompact whether to use hnxyaq or WriteFullEntry, and the first
 * entry sent to hnxyaq ends the loop. Most section writers follow one pattern: collect presence
 * flags, pack them with PackFlags, then write a tag, the packed flags and only the flagged fields.
 * kulokh, kuloki and kulokj are instance state that must be set before hnxyam runs for them to
 * take effect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed partial class iodcpw
    {
        /// <summary>
        /// Snapshot taken by hnxyam after the entries and the closing writer call, but before the
        /// trailer is appended.
        /// </summary>
        private byte[] content;
        /// <summary>
        /// Final output of hnxyam: all stream bytes including the trailer, preceded by kuloki when
        /// that is non-empty.
        /// </summary>
        private byte[] payload;
        /// <summary>
        /// Optional bytes appended after content; the constructor leaves this null, and GetTrailer
        /// then supplies a fresh array instead.
        /// </summary>
        private byte[] trailer;
        /// <summary>
        /// Bytes placed in front of the output by hnxyam, which reads its Length, so it must not be
        /// null when that method runs.
        /// </summary>
        private byte[] prefix;
        /// <summary>
        /// Object written by WriteAttachment at the end of every full entry; its runtime type is
        /// also the last test in IsCompact.
        /// </summary>
        private iodcnb attachment;

        /// <summary>
        /// Returns the field itself rather than a copy, so a caller that changes the array changes
        /// this object's data.
        /// </summary>
        public byte[] kulokf
        {
            get
            {
                return content;
            }
        }
        public byte[] kulokg
        {
            get
            {
                return payload;
            }
        }
        public byte[] kulokh
        {
            get
            {
                return trailer;
            }
            set
            {
                trailer = value;
            }
        }
        public byte[] kuloki
        {
            get
            {
                return prefix;
            }
            set
            {
                prefix = value;
            }
        }
        public iodcnb kulokj
        {
            get
            {
                return attachment;
            }
            set
            {
                attachment = value;
            }
        }
        /// <summary>
        /// Gives content, payload and prefix fresh fixed-length arrays so the getters and hnxyam
        /// can read them before any output exists; trailer stays null.
        /// </summary>
        public iodcpw()
        {
            content = new byte[iodiil.agynah(1)];
            payload = new byte[iodiil.agynah(1)];
            kuloki = new byte[iodiil.agynah(1)];
        }
        /// <summary>
        /// When entries.Count equals the constant in this test, nothing is written and content and
        /// payload keep their previous values.
        /// </summary>
        internal void hnxyam(IList<iodcrr> entries)
        {
            if (entries.Count != iodiil.agynah(1))
            {
                MemoryStream memoryStream = new MemoryStream();
                // The writer is disposed at the end of this block, yet the later ToArray still
                // works because MemoryStream.ToArray returns the data even after the stream is
                // closed.
                using (iodcsk writer = new iodcsk(memoryStream))
                {
                    // Holds the result for the last entry written; it stays false for an empty
                    // list, so the closing tag below is then still written.
                    bool flag = false;
                    foreach (iodcrr entry in entries)
                    {
                        // A true result means the entry took the hnxyaq path, and no later entry
                        // is written after it.
                        flag = WriteEntry(writer, entry);
                        if (flag)
                        {
                            break;
                        }
                    }
                    // The closing tag is written only when every entry took the full path; after
                    // an hnxyaq entry it is left out.
                    if (!flag)
                    {
                        writer.apvdrh(iodiil.agynah(1), iodiil.agynah(8));
                    }
                    // This call comes before content is captured, so whatever it emits belongs to
                    // content as well as to payload.
                    writer.apvdrf();
                    // Captured before the trailer is written, which is why payload differs from
                    // content by the trailer bytes and possibly the prefix.
                    content = memoryStream.ToArray();
                    byte[] trailerBytes = GetTrailer();
                    writer.apvdrp(trailerBytes);
                }
                // This array holds everything written to the stream, the trailer included.
                byte[] array = memoryStream.ToArray();
                // With an empty prefix the stream bytes become payload unchanged. Otherwise a new
                // array holds the prefix followed by the stream bytes: for example, a 4-byte
                // prefix and 100 stream bytes give a 104-byte array whose stream part starts at
                // offset 4.
                if (kuloki.Length != 0)
                {
                    byte[] array3 = new byte[kuloki.Length + array.Length];
                    Array.Copy(kuloki, array3, kuloki.Length);
                    Array.Copy(array, iodiil.agynah(1), array3, kuloki.Length, array.Length);
                    // Receives the combined array, the prefix, the offset where the stream bytes
                    // begin and their count; the array is stored as payload right after this call,
                    // so any in-place change made here is kept.
                    iodcql.csihfm(array3, kuloki, kuloki.Length, array.Length);
                    array = array3;
                }
                payload = array;
            }
        }
        /// <summary>
        /// Decides whether an entry goes to hnxyaq instead of WriteFullEntry. The tests run in
        /// order and each returns the same constant result. They match when niuwrn, niuwrp or
        /// niuwrq is set, when one of four collections holds more elements than a threshold, when
        /// the niuwrw items fail the checks below, when niuwrl is not an integer, or when the
        /// niuwro year lies outside the bounds. If nothing matches, the answer is whether kulokj is
        /// an iodclx.
        /// </summary>
        private bool IsCompact(iodcrr entry)
        {
            if (entry.niuwrn != null)
            {
                return iodiil.agynah(1) != 0;
            }
            if (entry.niuwrp != null)
            {
                return iodiil.agynah(1) != 0;
            }
            if (entry.niuwrq != null)
            {
                return iodiil.agynah(1) != 0;
            }
            if (entry.niuwrs != null && entry.niuwrs.Count > iodiil.agynah(1))
            {
                return iodiil.agynah(1) != 0;
            }
            if (entry.niuwrt != null && entry.niuwrt.Count > iodiil.agynah(1))
            {
                return iodiil.agynah(1) != 0;
            }
            if (entry.niuwrv != null && entry.niuwrv.Count > iodiil.agynah(1))
            {
                return iodiil.agynah(1) != 0;
            }
            if (entry.niuwru != null && entry.niuwru.Count > iodiil.agynah(1))
            {
                return iodiil.agynah(1) != 0;
            }
            // A niuwrw count above one constant decides at once. At another exact count the items
            // are scanned, and any item that is not an iodcpl, or is one with lwghgk, lwghgj,
            // oxiogu or lwghgm set, decides it. Any other count falls through to the niuwrl test.
            if (entry.niuwrw != null)
            {
                if (entry.niuwrw.Count > iodiil.agynah(0))
                {
                    return iodiil.agynah(1) != 0;
                }
                if (entry.niuwrw.Count == iodiil.agynah(0))
                {
                    using (IEnumerator<iodcpg> enumerator = entry.niuwrw.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            iodcpl item = enumerator.Current as iodcpl;
                            if (item == null || item.lwghgk.HasValue || item.lwghgj.HasValue || item.oxiogu.HasValue || item.lwghgm.HasValue)
                            {
                                return iodiil.agynah(1) != 0;
                            }
                        }
                    }
                }
            }
            // Only a non-null niuwrl that int.TryParse rejects matches: "12" falls through while
            // "12a" returns; null also falls through.
            string text = entry.niuwrl;
            int number;
            if (text != null && !int.TryParse(text, out number))
            {
                return iodiil.agynah(1) != 0;
            }
            // Only the year of niuwro is compared, against a lower and an upper bound from
            // iodiil.agynah; month and day play no part.
            if (entry.niuwro != null)
            {
                DateTime value = entry.niuwro.Value;
                if (value.Year < iodiil.agynah(1076))
                {
                    return iodiil.agynah(1) != 0;
                }
                if (value.Year > iodiil.agynah(1077))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Reached only when none of the tests above matched, so the attachment type alone then
            // decides the path.
            return kulokj is iodclx;
        }
        /// <summary>
        /// Substitutes a freshly allocated fixed-length array when kulokh is null, so apvdrp in
        /// hnxyam is never handed null from here.
        /// </summary>
        private byte[] GetTrailer()
        {
            return kulokh ?? new byte[iodiil.agynah(1)];
        }
        /// <summary>
        /// Writes one entry by whichever path IsCompact picks and returns that choice, which is how
        /// hnxyam knows to stop after an hnxyaq entry.
        /// </summary>
        private bool WriteEntry(iodcsk writer, iodcrr entry)
        {
            bool flag = IsCompact(entry);
            if (flag)
            {
                hnxyaq(writer, entry);
                return flag;
            }
            WriteFullEntry(writer, entry);
            return flag;
        }
        /// <summary>
        /// Emits one header variant, then authority, provider, references, names, themes, records,
        /// items and the attachment, in this fixed order. Each helper writes nothing when its part
        /// is null, and several also write nothing when all their flags are clear.
        /// </summary>
        private void WriteFullEntry(iodcsk writer, iodcrr entry)
        {
            bool flag = HasTimestamp(entry);
            if (flag)
            {
                WriteTimedHeader(writer, entry);
            }
            else
            {
                WriteHeader(writer, entry);
            }
            WriteAuthority(writer, entry);
            WriteProvider(writer, entry);
            WriteReferences(writer, entry);
            WriteNames(writer, entry);
            WriteThemes(writer, entry);
            WriteRecords(writer, entry);
            WriteItems(writer, entry);
            WriteAttachment(writer, entry);
        }
        /// <summary>
        /// Picks the header variant from whether niuwrp is null; WriteTimedHeader is the variant
        /// that can also write niuwrp.
        /// </summary>
        private bool HasTimestamp(iodcrr entry)
        {
            return (entry.niuwrp != null) ? (iodiil.agynah(0) != 0) : (iodiil.agynah(1) != 0);
        }
        /// <summary>
        /// A tag and umbfxu are written for any non-null attachment; the serialized body follows
        /// only when the attachment also implements iodcrs.
        /// </summary>
        private void WriteAttachment(iodcsk writer, iodcrr entry)
        {
            iodcnb current = kulokj;
            if (current == null)
            {
                return;
            }
            writer.apvdrh(iodiil.agynah(108), iodiil.agynah(8));
            writer.apvdrn(current.umbfxu);
            iodcrs serializable = current as iodcrs;
            if (serializable == null)
            {
                return;
            }
            MemoryStream memoryStream = new MemoryStream();
            // Disposing the BinaryWriter flushes it into memoryStream before ToArray reads the
            // bytes; ToArray still works on the closed stream.
            using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
            {
                serializable.xpeocj(binaryWriter);
            }
            // Called after the tag and name and before the body bytes, the same order the generic
            // item form in WriteItem uses.
            writer.apvdrf();
            writer.apvdrp(memoryStream.ToArray());
        }
        /// <summary>
        /// Writes each niuwrw item through WriteItem in list order; a null list writes nothing.
        /// </summary>
        private void WriteItems(iodcsk writer, iodcrr entry)
        {
            if (entry.niuwrw != null)
            {
                using (IEnumerator<iodcpg> enumerator = entry.niuwrw.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        iodcpg item = enumerator.Current;
                        WriteItem(writer, item);
                    }
                }
            }
        }
        /// <summary>
        /// The type tests run in a fixed order and the first match returns, so if one of these
        /// types derives from another, the earlier test takes it. Each typed branch packs presence
        /// flags and writes nothing when they are all clear. Otherwise it writes a shared tag, a
        /// subtype code, the packed flags and the flagged fields in mask order. Any other type uses
        /// the generic form at the end.
        /// </summary>
        private void WriteItem(iodcsk writer, iodcpg item)
        {
            iodcpl timedItem = item as iodcpl;
            if (timedItem != null)
            {
                // Presence flags for common info and for lwghgi, lwghgk, lwghgj, lwghgm and a
                // non-empty lwghgn; each mask test below writes the matching field.
                bool[] array = new bool[iodiil.agynah(7)];
                array[iodiil.agynah(1)] = HasCommonInfo(timedItem);
                array[iodiil.agynah(0)] = timedItem.lwghgi.HasValue;
                array[iodiil.agynah(11)] = timedItem.lwghgk.HasValue;
                array[iodiil.agynah(6)] = timedItem.lwghgj.HasValue;
                array[iodiil.agynah(8)] = timedItem.lwghgm.HasValue;
                array[iodiil.agynah(4)] = !string.IsNullOrEmpty(timedItem.lwghgn);
                int num = PackFlags(array);
                // An item with no common info and none of these values is dropped entirely, not
                // even its tag is written.
                if (num == 0)
                {
                    return;
                }
                writer.apvdrh(iodiil.agynah(9), iodiil.agynah(8));
                writer.apvdrh(iodiil.agynah(8), iodiil.agynah(6));
                writer.apvdrh((long)num, iodiil.agynah(7));
                if ((num & iodiil.agynah(0)) != 0)
                {
                    WriteCommonInfo(writer, timedItem);
                }
                if ((num & iodiil.agynah(11)) != 0)
                {
                    writer.apvdro((uint)timedItem.lwghgi.Value);
                }
                if ((num & iodiil.agynah(8)) != 0)
                {
                    writer.apvdro((uint)timedItem.lwghgk.Value);
                }
                if ((num & iodiil.agynah(9)) != 0)
                {
                    writer.apvdro((uint)timedItem.lwghgj.Value);
                }
                if ((num & iodiil.agynah(13)) != 0)
                {
                    // lwghgm is written as its Ticks count rather than through a dedicated date
                    // call.
                    writer.apvdrm(timedItem.lwghgm.Value.Ticks);
                }
                if ((num & iodiil.agynah(44)) != 0)
                {
                    writer.apvdrn(timedItem.lwghgn);
                }
                return;
            }
            if (item is iodcpk)
            {
                iodcpk dataItem = (iodcpk)item;
                bool[] array = new bool[iodiil.agynah(6)];
                array[iodiil.agynah(1)] = HasCommonInfo(dataItem);
                array[iodiil.agynah(0)] = !string.IsNullOrEmpty(dataItem.gjsxty);
                // gjsxtz counts as present when iodcql.csihfo returns false for it; it is then
                // written as bytes with apvdrp.
                array[iodiil.agynah(11)] = !iodcql.csihfo(dataItem.gjsxtz);
                int num = PackFlags(array);
                if (num == 0)
                {
                    return;
                }
                writer.apvdrh(iodiil.agynah(9), iodiil.agynah(8));
                writer.apvdrh(iodiil.agynah(6), iodiil.agynah(6));
                writer.apvdrh((long)num, iodiil.agynah(6));
                if ((num & iodiil.agynah(0)) != 0)
                {
                    WriteCommonInfo(writer, dataItem);
                }
                if ((num & iodiil.agynah(11)) != 0)
                {
                    writer.apvdrn(dataItem.gjsxty);
                }
                if ((num & iodiil.agynah(8)) != 0)
                {
                    writer.apvdrp(dataItem.gjsxtz);
                }
                return;
            }
            if (item is iodcpj)
            {
                iodcpj textItem = (iodcpj)item;
                bool[] array = new bool[iodiil.agynah(6)];
                array[iodiil.agynah(1)] = HasCommonInfo(textItem);
                array[iodiil.agynah(0)] = !string.IsNullOrEmpty(textItem.dvpgyq);
                array[iodiil.agynah(11)] = !string.IsNullOrEmpty(textItem.dvpgyr);
                int num = PackFlags(array);
                if (num == 0)
                {
                    return;
                }
                writer.apvdrh(iodiil.agynah(9), iodiil.agynah(8));
                writer.apvdrh(iodiil.agynah(11), iodiil.agynah(6));
                writer.apvdrh((long)num, iodiil.agynah(6));
                if ((num & iodiil.agynah(0)) != 0)
                {
                    WriteCommonInfo(writer, textItem);
                }
                if ((num & iodiil.agynah(11)) != 0)
                {
                    writer.apvdrn(textItem.dvpgyq);
                }
                if ((num & iodiil.agynah(8)) != 0)
                {
                    writer.apvdrn(textItem.dvpgyr);
                }
                return;
            }
            // Unlike the other branches, the subtype code and the width given for the flags both
            // depend on whether fiqcvp is non-empty.
            if (item is iodcpm)
            {
                iodcpm linkItem = (iodcpm)item;
                string target = linkItem.fiqcvo;
                bool hasText = !string.IsNullOrEmpty(linkItem.fiqcvp);
                bool[] array = new bool[iodiil.agynah(8)];
                array[iodiil.agynah(1)] = HasCommonInfo(linkItem);
                array[iodiil.agynah(0)] = !string.IsNullOrEmpty(target);
                array[iodiil.agynah(11)] = linkItem.fiqcvq.HasValue;
                array[iodiil.agynah(6)] = hasText;
                int num = PackFlags(array);
                if (num == 0)
                {
                    return;
                }
                writer.apvdrh(iodiil.agynah(9), iodiil.agynah(8));
                writer.apvdrh(hasText ? ((long)iodiil.agynah(7)) : ((long)iodiil.agynah(4)), iodiil.agynah(6));
                writer.apvdrh((long)num, hasText ? iodiil.agynah(8) : iodiil.agynah(6));
                if ((num & iodiil.agynah(0)) != 0)
                {
                    WriteCommonInfo(writer, linkItem);
                }
                if ((num & iodiil.agynah(11)) != 0)
                {
                    // The target string itself is never written, only a boolean saying whether it
                    // equals, ignoring case, the string that ioddbf.ucsqxp builds from the encoded
                    // literal.
                    writer.apvdrg(string.Equals(ioddbf.ucsqxp(iodiio.agynar("ɔɵɣɹɷɾɄɹɽɵ", 63152), iodiil.agynah(1078)), target, StringComparison.OrdinalIgnoreCase));
                }
                if ((num & iodiil.agynah(8)) != 0)
                {
                    writer.apvdrg(linkItem.fiqcvq.Value);
                }
                if ((num & iodiil.agynah(9)) != 0)
                {
                    writer.apvdrn(linkItem.fiqcvp);
                }
                return;
            }
            if (item is iodcpi)
            {
                iodcpi plainItem = (iodcpi)item;
                bool[] array = new bool[iodiil.agynah(6)];
                array[iodiil.agynah(1)] = HasCommonInfo(plainItem);
                array[iodiil.agynah(0)] = !string.IsNullOrEmpty(plainItem.noqxjq);
                array[iodiil.agynah(11)] = !string.IsNullOrEmpty(plainItem.noqxjr);
                int num = PackFlags(array);
                if (num == 0)
                {
                    return;
                }
                writer.apvdrh(iodiil.agynah(9), iodiil.agynah(8));
                writer.apvdrh(iodiil.agynah(0), iodiil.agynah(6));
                writer.apvdrh((long)num, iodiil.agynah(6));
                if ((num & iodiil.agynah(0)) != 0)
                {
                    WriteCommonInfo(writer, plainItem);
                }
                if ((num & iodiil.agynah(11)) != 0)
                {
                    writer.apvdrn(plainItem.noqxjq);
                }
                if ((num & iodiil.agynah(8)) != 0)
                {
                    writer.apvdrn(plainItem.noqxjr);
                }
                return;
            }
            // Generic form for any other item: tag, subtype code and Name are always written, with
            // no flag test and no skip.
            writer.apvdrh(iodiil.agynah(9), iodiil.agynah(8));
            writer.apvdrh(iodiil.agynah(18), iodiil.agynah(6));
            writer.apvdrn(item.Name);
            if (!(item is iodcrs))
            {
                return;
            }
            iodcrs serializable = (iodcrs)item;
            MemoryStream memoryStream = new MemoryStream();
            using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
            {
                serializable.xpeocj(binaryWriter);
            }
            byte[] data = memoryStream.ToArray();
            // The body length is written even when it is zero; apvdrf and the raw bytes follow
            // only when there is data.
            writer.apvdrl(data.Length);
            if (data.Length != 0)
            {
                writer.apvdrf();
                writer.apvdrj(data);
            }
        }
        /// <summary>
        /// Writes one block per record in niuwru. There is no skip for all-clear flags here, so the
        /// tag, Name and packed flags are always written. oxiogx and oxiogw count as present only
        /// when they are non-null and longer than a threshold.
        /// </summary>
        private static void WriteRecords(iodcsk writer, iodcrr entry)
        {
            if (entry.niuwru != null)
            {
                using (IEnumerator<iodcrl> enumerator = entry.niuwru.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        iodcrl record = enumerator.Current;
                        bool[] array = new bool[iodiil.agynah(4)];
                        array[iodiil.agynah(1)] = !string.IsNullOrEmpty(record.oxiogt);
                        array[iodiil.agynah(0)] = (record.oxiogu != null);
                        array[iodiil.agynah(11)] = !string.IsNullOrEmpty(record.oxiogv);
                        array[iodiil.agynah(6)] = (record.oxiogx != null && record.oxiogx.Length > iodiil.agynah(1));
                        array[iodiil.agynah(8)] = (record.oxiogw != null && record.oxiogw.Length > iodiil.agynah(1));
                        int num = PackFlags(array);
                        writer.apvdrh(iodiil.agynah(18), iodiil.agynah(8));
                        writer.apvdrn(record.Name);
                        writer.apvdrh((long)num, iodiil.agynah(4));
                        if ((num & iodiil.agynah(0)) != 0)
                        {
                            writer.apvdrn(record.oxiogt);
                        }
                        if ((num & iodiil.agynah(11)) != 0)
                        {
                            // oxiogu is flagged by a null test and written by value through
                            // apvdrr.
                            writer.apvdrr(record.oxiogu.Value);
                        }
                        if ((num & iodiil.agynah(8)) != 0)
                        {
                            writer.apvdrn(record.oxiogv);
                        }
                        if ((num & iodiil.agynah(9)) != 0)
                        {
                            writer.apvdrp(record.oxiogx);
                        }
                        if ((num & iodiil.agynah(13)) != 0)
                        {
                            writer.apvdrp(record.oxiogw);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each theme this writes a tag, packed flags for oxiogt and Name, the present strings,
        /// and then cpjhxs as UTF-8 bytes without any test. Encoding.UTF8.GetBytes throws
        /// ArgumentNullException on null, so every theme needs a non-null cpjhxs.
        /// </summary>
        private static void WriteThemes(iodcsk writer, iodcrr entry)
        {
            if (entry.niuwrv != null)
            {
                using (IEnumerator<iodcrm> enumerator = entry.niuwrv.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        iodcrm theme = enumerator.Current;
                        bool[] flags = new bool[iodiil.agynah(11)];
                        flags[iodiil.agynah(1)] = !string.IsNullOrEmpty(theme.oxiogt);
                        flags[iodiil.agynah(0)] = !string.IsNullOrEmpty(theme.Name);
                        int num = PackFlags(flags);
                        writer.apvdrh(iodiil.agynah(7), iodiil.agynah(8));
                        writer.apvdrh((long)num, iodiil.agynah(11));
                        if ((num & iodiil.agynah(0)) != 0)
                        {
                            writer.apvdrn(theme.oxiogt);
                        }
                        if ((num & iodiil.agynah(11)) != 0)
                        {
                            writer.apvdrn(theme.Name);
                        }
                        byte[] value = Encoding.UTF8.GetBytes(theme.cpjhxs);
                        writer.apvdrp(value);
                    }
                }
            }
        }
        /// <summary>
        /// Each string in niuwrt gets its own tag followed by the string; no flags are involved.
        /// </summary>
        private static void WriteNames(iodcsk writer, iodcrr entry)
        {
            if (entry.niuwrt != null)
            {
                using (IEnumerator<string> enumerator = entry.niuwrt.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        string current = enumerator.Current;
                        writer.apvdrh(iodiil.agynah(4), iodiil.agynah(8));
                        writer.apvdrn(current);
                    }
                }
            }
        }
        /// <summary>
        /// Each string in niuwrs is first parsed by iodcsa.aiovmk. rmonwt is written for every
        /// reference, and rmonwv, rmonwu and rmonww only when the packed flags mark them non-empty.
        /// </summary>
        private static void WriteReferences(iodcsk writer, iodcrr entry)
        {
            if (entry.niuwrs != null)
            {
                using (IEnumerator<string> enumerator = entry.niuwrs.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        iodcsa reference = iodcsa.aiovmk(enumerator.Current);
                        bool[] flags = new bool[iodiil.agynah(6)];
                        flags[iodiil.agynah(1)] = !string.IsNullOrEmpty(reference.rmonwv);
                        flags[iodiil.agynah(0)] = !string.IsNullOrEmpty(reference.rmonwu);
                        flags[iodiil.agynah(11)] = !string.IsNullOrEmpty(reference.rmonww);
                        int num = PackFlags(flags);
                        writer.apvdrh(iodiil.agynah(122), iodiil.agynah(8));
                        writer.apvdrn(reference.rmonwt);
                        writer.apvdrh((long)num, iodiil.agynah(6));
                        if ((num & iodiil.agynah(0)) != 0)
                        {
                            writer.apvdrn(reference.rmonwv);
                        }
                        if ((num & iodiil.agynah(11)) != 0)
                        {
                            writer.apvdrn(reference.rmonwu);
                        }
                        if ((num & iodiil.agynah(8)) != 0)
                        {
                            writer.apvdrn(reference.rmonww);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// niuwrr is written only when at least one of its six strings is non-empty. The flags then
        /// mark which strings follow, in the order rufkcz, Name, rufkda, rufkdb, Url, rufkdc.
        /// </summary>
        private static void WriteProvider(iodcsk writer, iodcrr entry)
        {
            iodcrx provider = entry.niuwrr;
            if (provider != null)
            {
                bool[] array = new bool[iodiil.agynah(7)];
                array[iodiil.agynah(1)] = !string.IsNullOrEmpty(provider.rufkcz);
                array[iodiil.agynah(0)] = !string.IsNullOrEmpty(provider.Name);
                array[iodiil.agynah(11)] = !string.IsNullOrEmpty(provider.rufkda);
                array[iodiil.agynah(6)] = !string.IsNullOrEmpty(provider.rufkdb);
                array[iodiil.agynah(8)] = !string.IsNullOrEmpty(provider.Url);
                array[iodiil.agynah(4)] = !string.IsNullOrEmpty(provider.rufkdc);
                int num = PackFlags(array);
                if (num == 0)
                {
                    return;
                }
                writer.apvdrh(iodiil.agynah(8), iodiil.agynah(8));
                writer.apvdrh((long)num, iodiil.agynah(7));
                if ((num & iodiil.agynah(0)) != 0)
                {
                    writer.apvdrn(provider.rufkcz);
                }
                if ((num & iodiil.agynah(11)) != 0)
                {
                    writer.apvdrn(provider.Name);
                }
                if ((num & iodiil.agynah(8)) != 0)
                {
                    writer.apvdrn(provider.rufkda);
                }
                if ((num & iodiil.agynah(9)) != 0)
                {
                    writer.apvdrn(provider.rufkdb);
                }
                if ((num & iodiil.agynah(13)) != 0)
                {
                    writer.apvdrn(provider.Url);
                }
                if ((num & iodiil.agynah(44)) != 0)
                {
                    writer.apvdrn(provider.rufkdc);
                }
            }
        }
        /// <summary>
        /// Chooses between the full and basic authority forms by HasAuthorityDetails, which looks
        /// only at Url and bpwlat. The two forms use different tags, and only the full one can
        /// carry Url and bpwlat.
        /// </summary>
        private static void WriteAuthority(iodcsk writer, iodcrr entry)
        {
            iodcrt authority = entry.niuwrq;
            if (authority != null)
            {
                if (HasAuthorityDetails(authority))
                {
                    WriteAuthorityFull(writer, authority);
                    return;
                }
                WriteAuthorityBasic(writer, authority);
            }
        }
        /// <summary>
        /// Writes up to niuwrl, niuwrn, niuwro and niuwrm under one tag, and nothing at all when
        /// all four are absent.
        /// </summary>
        private static void WriteHeader(iodcsk writer, iodcrr entry)
        {
            bool[] array = new bool[iodiil.agynah(8)];
            array[iodiil.agynah(1)] = !string.IsNullOrEmpty(entry.niuwrl);
            array[iodiil.agynah(0)] = entry.niuwrn.HasValue;
            array[iodiil.agynah(11)] = entry.niuwro.HasValue;
            array[iodiil.agynah(6)] = !string.IsNullOrEmpty(entry.niuwrm);
            int num = PackFlags(array);
            if (num == 0)
            {
                return;
            }
            writer.apvdrh(iodiil.agynah(0), iodiil.agynah(8));
            writer.apvdrh((long)num, iodiil.agynah(8));
            if ((num & iodiil.agynah(0)) != 0)
            {
                writer.apvdrn(entry.niuwrl);
            }
            if ((num & iodiil.agynah(11)) != 0)
            {
                writer.apvdrr(entry.niuwrn.Value);
            }
            if ((num & iodiil.agynah(8)) != 0)
            {
                writer.apvdrr(entry.niuwro.Value);
            }
            if ((num & iodiil.agynah(9)) != 0)
            {
                writer.apvdrn(entry.niuwrm);
            }
        }
        /// <summary>
        /// Same fields and order as WriteHeader plus niuwrp at the end, under its own tag and a
        /// different flag width.
        /// </summary>
        private static void WriteTimedHeader(iodcsk writer, iodcrr entry)
        {
            bool[] array = new bool[iodiil.agynah(4)];
            array[iodiil.agynah(1)] = !string.IsNullOrEmpty(entry.niuwrl);
            array[iodiil.agynah(0)] = entry.niuwrn.HasValue;
            array[iodiil.agynah(11)] = entry.niuwro.HasValue;
            array[iodiil.agynah(6)] = !string.IsNullOrEmpty(entry.niuwrm);
            array[iodiil.agynah(8)] = entry.niuwrp.HasValue;
            int num = PackFlags(array);
            if (num == 0)
            {
                return;
            }
            writer.apvdrh(iodiil.agynah(46), iodiil.agynah(8));
            writer.apvdrh((long)num, iodiil.agynah(9));
            if ((num & iodiil.agynah(0)) != 0)
            {
                writer.apvdrn(entry.niuwrl);
            }
            if ((num & iodiil.agynah(11)) != 0)
            {
                writer.apvdrr(entry.niuwrn.Value);
            }
            if ((num & iodiil.agynah(8)) != 0)
            {
                writer.apvdrr(entry.niuwro.Value);
            }
            if ((num & iodiil.agynah(9)) != 0)
            {
                writer.apvdrn(entry.niuwrm);
            }
            if ((num & iodiil.agynah(13)) != 0)
            {
                writer.apvdrr(entry.niuwrp.Value);
            }
        }
        /// <summary>
        /// A non-empty Url decides at once. Otherwise a non-null bpwlat decides by comparing its
        /// length with a threshold. When both are absent, a fixed constant is returned.
        /// </summary>
        private static bool HasAuthorityDetails(iodcrt authority)
        {
            if (!string.IsNullOrEmpty(authority.Url))
            {
                return iodiil.agynah(0) != 0;
            }
            if (authority.bpwlat != null)
            {
                return authority.bpwlat.Length > iodiil.agynah(1);
            }
            return iodiil.agynah(1) != 0;
        }
        private static void WriteAuthorityBasic(iodcsk writer, iodcrt authority)
        {
            bool[] array = new bool[iodiil.agynah(8)];
            array[iodiil.agynah(1)] = !string.IsNullOrEmpty(authority.bpwlaq);
            array[iodiil.agynah(0)] = !string.IsNullOrEmpty(authority.Name);
            array[iodiil.agynah(11)] = !string.IsNullOrEmpty(authority.bpwlas);
            array[iodiil.agynah(6)] = !string.IsNullOrEmpty(authority.bpwlar);
            int num = PackFlags(array);
            if (num == 0)
            {
                return;
            }
            writer.apvdrh(iodiil.agynah(6), iodiil.agynah(8));
            writer.apvdrh((long)num, iodiil.agynah(8));
            if ((num & iodiil.agynah(0)) != 0)
            {
                writer.apvdrn(authority.bpwlaq);
            }
            if ((num & iodiil.agynah(11)) != 0)
            {
                writer.apvdrn(authority.Name);
            }
            if ((num & iodiil.agynah(8)) != 0)
            {
                writer.apvdrn(authority.bpwlas);
            }
            if ((num & iodiil.agynah(9)) != 0)
            {
                writer.apvdrn(authority.bpwlar);
            }
        }
        /// <summary>
        /// Six-field form: the four basic strings plus Url and the bpwlat bytes, which count only
        /// when longer than the same threshold HasAuthorityDetails uses.
        /// </summary>
        private static void WriteAuthorityFull(iodcsk writer, iodcrt authority)
        {
            bool[] array = new bool[iodiil.agynah(7)];
            array[iodiil.agynah(1)] = !string.IsNullOrEmpty(authority.bpwlaq);
            array[iodiil.agynah(0)] = !string.IsNullOrEmpty(authority.Name);
            array[iodiil.agynah(11)] = !string.IsNullOrEmpty(authority.bpwlas);
            array[iodiil.agynah(6)] = !string.IsNullOrEmpty(authority.bpwlar);
            array[iodiil.agynah(8)] = !string.IsNullOrEmpty(authority.Url);
            array[iodiil.agynah(4)] = (authority.bpwlat != null && authority.bpwlat.Length > iodiil.agynah(1));
            int num = PackFlags(array);
            if (num == 0)
            {
                return;
            }
            writer.apvdrh(iodiil.agynah(50), iodiil.agynah(8));
            writer.apvdrh((long)num, iodiil.agynah(7));
            if ((num & iodiil.agynah(0)) != 0)
            {
                writer.apvdrn(authority.bpwlaq);
            }
            if ((num & iodiil.agynah(11)) != 0)
            {
                writer.apvdrn(authority.Name);
            }
            if ((num & iodiil.agynah(8)) != 0)
            {
                writer.apvdrn(authority.bpwlas);
            }
            if ((num & iodiil.agynah(9)) != 0)
            {
                writer.apvdrn(authority.bpwlar);
            }
            if ((num & iodiil.agynah(13)) != 0)
            {
                writer.apvdrn(authority.Url);
            }
            if ((num & iodiil.agynah(44)) != 0)
            {
                writer.apvdrp(authority.bpwlat);
            }
        }
        /// <summary>
        /// A non-empty oxiogt gives a fixed constant result; otherwise the result is whether oxiogu
        /// is set. Every typed branch of WriteItem uses this for its common-info flag.
        /// </summary>
        private bool HasCommonInfo(iodcpg item)
        {
            bool result;
            if (!string.IsNullOrEmpty(item.oxiogt))
            {
                result = (iodiil.agynah(0) != 0);
            }
            else
            {
                result = (item.oxiogu != null);
            }
            return result;
        }
        /// <summary>
        /// Writes the packed flags for oxiogt and oxiogu even when both are absent, then the
        /// present ones. WriteItem only calls it when its own common-info bit is set.
        /// </summary>
        private void WriteCommonInfo(iodcsk writer, iodcpg item)
        {
            bool[] array = new bool[iodiil.agynah(6)];
            array[iodiil.agynah(1)] = !string.IsNullOrEmpty(item.oxiogt);
            array[iodiil.agynah(11)] = item.oxiogu.HasValue;
            int num = PackFlags(array);
            writer.apvdrh((long)num, iodiil.agynah(6));
            if ((num & iodiil.agynah(0)) != 0)
            {
                writer.apvdrn(item.oxiogt);
            }
            if ((num & iodiil.agynah(8)) != 0)
            {
                writer.apvdrr(item.oxiogu.Value);
            }
        }
        /// <summary>
        /// Walks the array from its last element down to the start index, shifting the accumulator
        /// and OR-ing in one of two constants per flag. Each element's index therefore fixes its
        /// place in the result, and the masks callers test must match the slots they filled. Slots
        /// a caller never assigned stay false.
        /// </summary>
        private static int PackFlags(params bool[] bits)
        {
            int num = iodiil.agynah(1);
            for (int i = bits.Length - iodiil.agynah(0); i >= iodiil.agynah(1); i -= iodiil.agynah(0))
            {
                num = (num << iodiil.agynah(0) | ((bits[i]) ? ((int)iodiil.agynah(0)) : ((int)iodiil.agynah(1))));
            }
            return num;
        }
    }
}
