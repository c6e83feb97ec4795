/*
 * Helpers shared across the OCR code, kept together here. LineResultSet collects per-line output,
 * and UnmanagedImageBuffer packs bitmaps into unmanaged memory and frees it on Dispose.
 * StringExtensions does string replacement under a chosen comparison, and LanguageExtensions reads
 * LanguageInfoAttribute metadata off OcrLanguage enum members. TiffLogHandler and
 * TiffStreamAdapter connect LibTiff to the logger and to a .NET Stream. TextFitting picks or
 * measures font sizes by summing per-character widths for sizes from 4 to 60.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Drawing;
using BitMiracle.LibTiff.Classic;

namespace Iron.Ocr.Extensions
{
    internal class LineResultSet
    {
        /// <summary>
        /// Every list starts empty rather than null, so callers can Add without checks; the setters
        /// still allow a list to be replaced.
        /// </summary>
        internal LineResultSet()
        {
            LineRectangles = new System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>();
            LineTexts = new System.Collections.Generic.List<System.String>();
            LineConfidences = new System.Collections.Generic.List<System.Single>();
            RegionGroups = new System.Collections.Generic.List<System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>>();
            SubRegionGroups = new System.Collections.Generic.List<System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>>();
            PageNumbers = new System.Collections.Generic.List<System.Int32>();
        }

        internal List<Rectangle> LineRectangles { get; set; }

        internal List<string> LineTexts { get; set; }

        internal List<float> LineConfidences { get; set; }

        internal List<List<Rectangle>> RegionGroups { get; set; }

        internal List<List<Rectangle>> SubRegionGroups { get; set; }

        internal List<int> PageNumbers { get; set; }
    }

    // For unmanaged object allocation cleanup
    internal sealed class UnmanagedImageBuffer : System.IDisposable
    {
        public IntPtr ImageData { get; private set; }

        public IntPtr ImageLengths { get; private set; }

        /// <summary>
        /// Each bitmap is read once into a byte array before anything is allocated, because the
        /// total size must be known first. For byte arrays of 100 and 50 bytes, ImageData is one
        /// 150-byte block with the second image at offset 100. ImageLengths holds 100 and 50 as
        /// 4-byte integers.
        /// </summary>
        internal UnmanagedImageBuffer(System.Collections.Generic.List<EvtaLiaware.Drawing.AnyBitmap> images)
        {
            System.Collections.Generic.List<byte[]> imageBytes = new System.Collections.Generic.List<byte[]>();
            System.Collections.Generic.List<uint> lengths = new System.Collections.Generic.List<uint>();

            int totalLength = 0;
            int offset;

            foreach (EvtaLiaware.Drawing.AnyBitmap image in images)
            {
                imageBytes.Add(item: image.GetBytes());
                int length = image.Length;
                lengths.Add(item: (uint)length);
                totalLength += length;
            }

            // AllocHGlobal memory is not tracked by the garbage collector, so it stays allocated
            // until Dispose runs.
            ImageData = System.Runtime.InteropServices.Marshal.AllocHGlobal(cb: totalLength);
            offset = 0;

            foreach (byte[] bytes in imageBytes)
            {
                System.Runtime.InteropServices.Marshal.Copy(source: bytes, startIndex: 0, destination: ImageData + offset, length: bytes.Length);
                offset += bytes.Length;
            }

            // Four bytes per entry, because each length is written as a 32-bit int; the
            // uint-to-int cast keeps the same bits.
            ImageLengths = System.Runtime.InteropServices.Marshal.AllocHGlobal(cb: lengths.Count() * 4);

            System.Runtime.InteropServices.Marshal.Copy(
                lengths.Select(length => (int)length).ToArray(),
                0, ImageLengths, lengths.Count()
            );
        }

        /// <summary>
        /// Each pointer is zeroed after it is freed, so a second Dispose call frees nothing twice.
        /// Both pointers are invalid once this returns.
        /// </summary>
        public void Dispose()
        {
            if (ImageData != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ImageData);
                ImageData = System.IntPtr.Zero;
            }

            if (ImageLengths != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ImageLengths);
                ImageLengths = System.IntPtr.Zero;
            }
        }
    }

    internal static class StringExtensions
    {
        /// <summary>
        /// A null source throws. An empty source is returned unchanged before oldValue is checked.
        /// A null oldValue throws, and an empty one throws as well. A null or empty newValue
        /// removes the matches. For "aXbx" with "x" replaced by "-" under OrdinalIgnoreCase, "a"
        /// and "-" are appended, position moves to 2, then "b" and "-" are appended. Position then
        /// reaches 4, the source length, so "a-b-" is returned early.
        /// </summary>
        public static string ReplaceWithComparison(this string source, string oldValue, string newValue, System.StringComparison comparison)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException(paramName: "");
            }

            if (source.Length == 0)
            {
                return source;
            }

            if (oldValue == null)
            {
                throw new System.ArgumentNullException(paramName: "");
            }

            if (oldValue.Length == 0)
            {
                throw new System.ArgumentException(message: "");
            }

            System.Text.StringBuilder result = new System.Text.StringBuilder(capacity: source.Length);

            bool newValueIsEmpty = string.IsNullOrEmpty(value: newValue);

            int foundIndex;
            int position = 0;
            int remaining;

            // Scanning resumes after the end of each match, so matches never overlap, and
            // replacement text is never searched again.
            while ((foundIndex = source.IndexOf(value: oldValue, startIndex: position, comparisonType: comparison)) != -1)
            {
                int gapLength = foundIndex - position;

                bool noGap = gapLength == 0;

                if (noGap == false)
                {
                    result.Append(source, startIndex: position, count: gapLength);
                }

                if (newValueIsEmpty == false)
                {
                    result.Append(newValue);
                }

                position = foundIndex + oldValue.Length;

                if (position == source.Length)
                {
                    return result.ToString();
                }
            }

            // Copies the text that follows the last match, or the whole source if nothing matched.
            remaining = source.Length - position;

            result.Append(source, startIndex: position, count: remaining);

            return result.ToString();
        }
    }

    /// <summary>
    /// Allowed once per enum field; GetLanguageInfo reads it with inherit set to false.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    internal class LanguageInfoAttribute : System.Attribute
    {
        public string PrimaryValue { get; }

        public string SecondaryValue { get; }

        public bool PrimaryFlag { get; }

        public bool SecondaryFlag { get; }

        public string Key { get; }

        public LanguageInfoAttribute(string key, string primaryValue, string secondaryValue, bool primaryFlag, bool secondaryFlag)
        {
            Key = key;
            PrimaryValue = primaryValue;
            SecondaryValue = secondaryValue;
            PrimaryFlag = primaryFlag;
            SecondaryFlag = secondaryFlag;
        }
    }

    internal static class LanguageExtensions
    {
        // IronOcr.OcrLanguage extension
        internal static LanguageInfoAttribute GetLanguageInfo(this IronOcr.OcrLanguage language)
        {
            // The member is found by the enum value's name. A value with no named member formats
            // as a number, matches no member and gives null. A member without the attribute also
            // gives null.
            System.Reflection.MemberInfo member = typeof(IronOcr.OcrLanguage).GetMember(name: language.ToString()).FirstOrDefault();

            if (member != null)
            {
                var info = (LanguageInfoAttribute)member.GetCustomAttributes(attributeType: typeof(LanguageInfoAttribute), inherit: false).FirstOrDefault();

                return info;
            }

            return null;
        }
    }

    internal class TiffLogHandler : TiffErrorHandler
    {
        /// <summary>
        /// Static, so one SetDebug call switches logging for every handler instance.
        /// </summary>
        private static bool debugEnabled;

        public override void WarningHandler(Tiff tiff, string method, string format, params object[] args)
        {
            // The message is only formatted when debug is on, so nothing is built when it is off.
            if (debugEnabled)
            {
                string message = string.Format(format, args);
                EvtaLiaware.Logger.Log($"{method} Warning: {message}", System.ConsoleColor.Yellow);
            }
        }

        public override void ErrorHandler(Tiff tiff, string method, string format, params object[] args)
        {
            if (debugEnabled)
            {
                string message = string.Format(format, args);
                EvtaLiaware.Logger.Log($"{method} Error: {message}", System.ConsoleColor.Red);
            }
        }

        /// <summary>
        /// Only turning debug on is announced in the log; turning it off is silent.
        /// </summary>
        public static void SetDebug(bool enabled)
        {
            debugEnabled = enabled;

            if (enabled)
            {
                EvtaLiaware.Logger.Log("Debug Log Activated", System.ConsoleColor.Blue);
            }
        }
    }

    /// <summary>
    /// Each LibTiff callback is passed straight to the wrapped stream, and clientData is ignored.
    /// </summary>
    internal class TiffStreamAdapter : TiffStream
    {
        private readonly System.IO.Stream stream;

        public TiffStreamAdapter(System.IO.Stream stream)
        {
            this.stream = stream ?? throw new System.ArgumentNullException(paramName: "");
        }

        /// <summary>
        /// With no stream given, a new empty MemoryStream is wrapped.
        /// </summary>
        public TiffStreamAdapter() : this(new System.IO.MemoryStream()) { }

        public int ReadFromStream(object clientData, byte[] buffer, int offset, int count)
        {
            return stream.Read(buffer: buffer, offset: offset, count: count);
        }

        public void WriteToStream(object clientData, byte[] buffer, int offset, int count)
        {
            stream.Write(buffer: buffer, offset: offset, count: count);
        }

        public long SeekInStream(object clientData, long offset, System.IO.SeekOrigin origin)
        {
            return stream.Seek(offset: offset, origin: origin);
        }

        /// <summary>
        /// Does nothing, so the wrapped stream stays open and the caller must dispose it.
        /// </summary>
        public void CloseStream(object clientData)
        {
        }

        public long GetStreamSize(object clientData)
        {
            return stream.Length;
        }
    }

    internal static class TextFitting
    {
        internal const int MinFontSize = 4;

        internal const int MaxFontSize = 60;

        /// <summary>
        /// Each size from 4 to 60 is tried, and its width is the sum of vjrtgb.aleavb over every
        /// character. When the text has more than one non-digit character, vjrtgc.ithdez adds an
        /// extra amount. The sizes that fit are kept, and the one with the least leftover width
        /// wins. If 3.0 is left at size 10 and 1.5 at size 11, size 11 is returned. Equal leftovers
        /// go to the smaller size. If no size fits, 14 is returned. Empty text has width 0, so size
        /// 4 wins whenever availableWidth is not negative. Null text throws from Count.
        /// </summary>
        internal static float FindFittingFontSize(string text, float availableWidth)
        {
            int nonDigitCount = text.Count(ch => !System.Char.IsDigit(ch));

            System.Collections.Generic.List<System.ValueTuple<int, float>> candidates = new System.Collections.Generic.List<System.ValueTuple<int, float>>();
            System.ValueTuple<int, float> best;

            for (int fontSize = MinFontSize; fontSize <= MaxFontSize; fontSize += 1)
            {
                float width = 0;
                string characters = text;

                for (int i = 0; i < characters.Length; i += 1)
                {
                    char ch = characters[i];
                    width += vjrtgb.aleavb(ch, fontSize);
                }

                if (nonDigitCount > 1) width += vjrtgc.ithdez(nonDigitCount, fontSize);

                if (availableWidth >= width) candidates.Add((fontSize, availableWidth - width));
            }

            if (candidates.Count == 0) return 14;

            best = candidates[0];

            for (int i = 1; i < candidates.Count; i += 1)
            {
                (int, float) candidate = candidates[i];

                if (candidate.Item2 < best.Item2 || (candidate.Item2 == best.Item2 && candidate.Item1 < best.Item1)) best = candidate;
            }

            return best.Item1;
        }

        /// <summary>
        /// The size is truncated to an int, then clamped to the 4 to 60 range, so 72.5 is measured
        /// as 60 and 2.9 as 4.
        /// </summary>
        internal static float MeasureTextWidth(string text, float fontSize)
        {
            float width = 0;
            int size = System.Math.Min(val1: MaxFontSize, val2: System.Math.Max(val1: MinFontSize, val2: (int)fontSize));

            string characters = text;

            for (int i = 0; i < characters.Length; i += 1)
            {
                char ch = characters[i];
                // Character code 29 is measured as if it were code 81; every other character is
                // measured as itself.
                char measured = (char)(ch == 29 ? 81 : ch);

                width += vjrtgb.aleavb(measured, size);
            }

            return width;
        }
    }
}
