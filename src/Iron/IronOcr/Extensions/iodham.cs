/*
 * Public overloads on the partial iodham class: most check their arguments through iodhcv, fill in
 * defaults, and end in one call on jgxafs. Shorter overloads forward to fuller ones, usually
 * adding iodhfr.klpyeu when no pages value is given. Three paths do more than forward: frame
 * sequences are wrapped and merged before a filter is applied, labels are built from a field name
 * or a configuration, and native handles are turned into iodhbl or iodhbm results and then freed.
 * The loading overloads validate their input and pass it to wpeqnh, wpeqnj or wpeqni.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace IronOcr.Extensions
{
    internal sealed partial class iodham : iodhjo<byte>, iodhjk, IDisposable, IEquatable<iodhjo<byte>>, IComparable<iodhjo<byte>>, iodhau
    {
        #region Public Methods
        /// <summary>
        /// A single value is paired with itself, so both halves of the iodhbp are the same, and the
        /// pair goes on to the iodhne overload.
        /// </summary>
        public void xyrftt(iodhnl value)
        {
            iodhcv.routrv(iodiio.agynar("", 63703), value);
            iodhbp pair = new iodhbp(value, value);
            xyrftt((iodhne)pair);
        }

        public void xyrftt(iodhnl first, iodhnl second)
        {
            iodhcv.routrv(iodiio.agynar("", 57428), first);
            iodhcv.routrv(iodiio.agynar("", 57489), second);
            iodhbp pair = new iodhbp(first, second);
            xyrftt((iodhne)pair);
        }

        /// <summary>
        /// Unlike the other two overloads, this one does not go through the iodhne overload: the
        /// pair's ToString text and the two coordinates go straight to jgxafs.dylpvo.
        /// </summary>
        public void xyrftt(iodhnl first, iodhnl second, double left, double top)
        {
            iodhcv.routrv(iodiio.agynar("", 58239), first);
            iodhcv.routrv(iodiio.agynar("", 61521), second);
            iodhbp pair = new iodhbp(first, second);
            jgxafs.dylpvo(pair.ToString(), left, top);
        }

        public void xyrftv(double amount, iodhnl value)
        {
            xyrftv(amount, value, iodhfr.klpyeu);
        }

        /// <summary>
        /// The value is passed as its occyej() form rather than as the iodhnl object.
        /// </summary>
        public void xyrftv(double amount, iodhnl value, iodhfr pages)
        {
            jgxafs.dylpvp(amount, value.occyej(), pages);
        }

        public void xyrftw(int count)
        {
            jgxafs.dylpwj(count, iodiil.agynah(1) != 0);
        }

        public void xyrftx()
        {
            jgxafs.dylpvq();
        }

        /// <summary>
        /// Uses a new iodhbh as the default filter.
        /// </summary>
        public iodhnd xyrftz(IEnumerable<iodhfe<byte>> frames)
        {
            iodhcv.routrp(iodiio.agynar("", 60581), frames);
            return (xyrftz(frames, new iodhbh()));
        }

        public iodhnd xyrftz(IEnumerable<iodhfe<byte>> frames, iodhmt filter)
        {
            iodhcv.routrp(iodiio.agynar("", 57574), frames);

            // Copying into a list enumerates the sequence once, so a lazy source is not read
            // twice, and lets the empty case be caught before any wrapper is created.
            List<iodhfe<byte>> frameList = new List<iodhfe<byte>>(frames);
            if (frameList.Count == 0)
            {
                throw new ArgumentException(iodiio.agynar("", 58318), iodiio.agynar("", 57574));
            }

            // Each frame gets its own iodham, and the collection is disposed when the block ends,
            // so the wrappers live only until the merged result has been filtered.
            using (iodhan collection = new iodhan())
            {
                foreach (iodhfe<byte> frame in frameList)
                {
                    collection.Add(new iodham(frame, iodiil.agynah(0), iodiil.agynah(0)));
                }

                // The merged object from qmiald is disposed after the iodhjk overload returns, so
                // the filter call must finish its work with it first.
                using (iodhjo<byte> combined = collection.qmiald())
                {
                    return (xyrftz((iodhjk)combined, filter));
                }
            }
        }

        public iodhnd xyrftz(iodhjk frames)
        {
            return (xyrftz(frames, new iodhbh()));
        }

        /// <summary>
        /// When jgxafs.dylpvr returns true, a fresh iodhcn is returned. Otherwise the result is
        /// built from this instance by wpeqmi, not from the frames argument.
        /// </summary>
        public iodhnd xyrftz(iodhjk frames, iodhmt filter)
        {
            iodhcv.routrp(iodiio.agynar("", 58708), frames);
            iodhcv.routrp(iodiio.agynar("", 59972), filter);

            if (jgxafs.dylpvr(frames, filter))
            {
                return (new iodhcn());
            }

            return (wpeqmi(this));
        }

        /// <summary>
        /// A single size is used for both width and height, so xyrfud(10) becomes xyrfud(10, 10).
        /// </summary>
        public void xyrfud(int size)
        {
            xyrfud(size, size);
        }

        public void xyrfud(int size, iodhnl value)
        {
            xyrfud(size, size, value);
        }

        public void xyrfud(int width, int height)
        {
            xyrfud(width, height, new iodhnl(iodiil.agynah(50)));
        }

        public void xyrfud(int width, int height, iodhnl value)
        {
            jgxafs.dylpvs(width, height, iodhaf.klpycy(value));
        }

        public void xyrfuf()
        {
            xyrfuf(iodiil.agynah(1));
        }

        public void xyrfuf(int count)
        {
            xyrfzo(iodhhd.pysirr, count, count);
        }

        public void xyrfug()
        {
            jgxafs.dylpvt();
        }

        /// <summary>
        /// The enumerable is tied to this instance through imbowr, so it should be enumerated while
        /// this object is still valid.
        /// </summary>
        public IEnumerable<iodhnm> xyrfuh()
        {
            return new iodham.cspqqv(iodiil.agynah(128)) { imbowr = this };
        }

        public void xyrfuk(iodhnl first)
        {
            xyrfuk(first, new iodhnl(iodiil.agynah(49)), new iodhnl(iodiil.agynah(49)));
        }

        public void xyrfuk(iodhnl first, iodhnl second)
        {
            xyrfuk(first, second, new iodhnl(iodiil.agynah(49)));
        }

        /// <summary>
        /// All three values are null-checked before any formatting. Their occyej() forms go into
        /// the argument slots chosen by iodiil.agynah, and slots left unset stay null.
        /// </summary>
        public void xyrfuk(iodhnl first, iodhnl second, iodhnl third)
        {
            iodhcv.routrv(iodiio.agynar("", 57728), first);
            iodhcv.routrv(iodiio.agynar("", 61859), second);
            iodhcv.routrv(iodiio.agynar("", 61562), third);

            // Invariant culture makes culture-sensitive arguments format the same way whatever the
            // current thread culture is.
            CultureInfo culture = CultureInfo.InvariantCulture;
            string format = iodiio.agynar("", 60149);
            object[] arguments = new object[iodiil.agynah(6)];
            arguments[iodiil.agynah(1)] = first.occyej();
            arguments[iodiil.agynah(0)] = second.occyej();
            arguments[iodiil.agynah(11)] = third.occyej();
            string text = (string.Format(culture, format, arguments));

            jgxafs.dylpvv(text);
        }

        public void xyrfux(iodhgt position, iodhgp field)
        {
            xyrfux(position, field, string.Empty);
        }

        public void xyrfux(iodhgt position, iodhgp field, iodhfr pages)
        {
            xyrfux(position, field, string.Empty, pages);
        }

        public void xyrfux(iodhgt position, iodhgp field, iodhfr pages, int offset)
        {
            xyrfux(position, field, string.Empty, pages, offset);
        }

        public void xyrfux(iodhgt position, iodhgp field, int offset)
        {
            xyrfux(position, field, string.Empty, iodhfr.klpyeu, offset);
        }

        public void xyrfux(iodhgt position, iodhgp field, string suffix)
        {
            xyrfux(position, field, suffix, iodhfr.klpyeu);
        }

        public void xyrfux(iodhgt position, iodhgp field, string suffix, iodhfr pages)
        {
            xyrfux(position, field, suffix, pages, iodiil.agynah(0));
        }

        /// <summary>
        /// Every field-based overload ends here. The field is turned into text by iodhct.lasiad,
        /// then joined to the suffix with a separator, and the result goes to the string overload.
        /// </summary>
        public void xyrfux(iodhgt position, iodhgp field, string suffix, iodhfr pages, int offset)
        {
            string text = iodhct.lasiad<iodhgp>(field) + iodiio.agynar("", 61881) + suffix;
            xyrfux(position, text, pages, offset);
        }

        public void xyrfux(iodhgt position, iodhgp field, string suffix, int offset)
        {
            xyrfux(position, field, suffix, iodhfr.klpyeu, offset);
        }

        public void xyrfux(iodhgt position, string text)
        {
            xyrfux(position, text, iodhfr.klpyeu);
        }

        public void xyrfux(iodhgt position, string text, iodhfr pages)
        {
            xyrfux(position, text, pages, iodiil.agynah(0));
        }

        /// <summary>
        /// Every string-based overload ends in this one call to jgxafs.dylpvx.
        /// </summary>
        public void xyrfux(iodhgt position, string text, iodhfr pages, int offset)
        {
            jgxafs.dylpvx(position, text, pages, offset);
        }

        public void xyrfux(iodhgt position, string text, int offset)
        {
            xyrfux(position, text, iodhfr.klpyeu, offset);
        }

        /// <summary>
        /// The two iodhab calls bracket the label work: neqifg runs before it and neqifh after it,
        /// with the same configuration object.
        /// </summary>
        public void xyrfux(iodhmr configuration)
        {
            iodhcv.routrp(iodiio.agynar("", 60075), configuration);
            iodhab.neqifg(this, configuration);

            // When lplsni is null or too short, the label is rebuilt from the field (lplsnf) and
            // suffix (lplsng). Otherwise lplsni is used as the finished text.
            if (configuration.lplsni == null || configuration.lplsni.Length <= iodiil.agynah(1))
            {
                xyrfux(configuration.lplsnh, configuration.lplsnf, configuration.lplsng, configuration.lplsnb, configuration.lplsne);
            }
            else
            {
                xyrfux(configuration.lplsnh, configuration.lplsni, configuration.lplsnb, configuration.lplsne);
            }

            iodhab.neqifh(this, configuration);
        }

        /// <summary>
        /// The native handle is passed to iodhbl.ttjnnm in the finally block, both after the iodhbl
        /// is built and when its constructor throws.
        /// </summary>
        public iodhmx xyrfuy()
        {
            IntPtr handle = jgxafs.dylpvu();
            try
            {
                return (new iodhbl(this, handle));
            }
            finally
            {
                iodhbl.ttjnnm(handle);
            }
        }

        public void xyrfuz(double first, double second, double third)
        {
            jgxafs.dylpvy(first, second, third);
        }

        public void xyrfvd()
        {
            xyrfvd(iodiil.agynah(1) != 0);
        }

        public void xyrfvd(bool enabled)
        {
            xyrfvd(enabled, iodhfr.klpyeu);
        }

        public void xyrfvd(bool enabled, iodhfr pages)
        {
            jgxafs.dylpvz(enabled, pages);
        }

        public void xyrfvd(iodhfr pages)
        {
            xyrfvd(iodiil.agynah(1) != 0, pages);
        }

        public void xyrfve()
        {
            jgxafs.dylpwa();
        }

        public void xyrfvg()
        {
            xyrfvg(iodiil.agynak(56), iodiil.agynak(9));
        }

        public void xyrfvg(double first, double second)
        {
            jgxafs.dylpwb(first, second);
        }

        public void wpeqzk(iodhfe<byte> first, iodhfe<byte> second)
        {
            wpeqnc(first, second, iodiil.agynah(1) != 0);
        }

        public void xyrfvi(string fileName)
        {
            iodhcv.routrs(iodiio.agynar("", 59337), fileName);
            xyrfvi(fileName, iodhfr.klpyeu);
        }

        public void xyrfvi(string fileName, iodhfr pages)
        {
            iodhcv.routrs(iodiio.agynar("", 63028), fileName);
            jgxafs.dylpwd(fileName, pages);
        }

        public void xyrfvk(double amount)
        {
            xyrfvk(amount, iodhfr.klpyeu);
        }

        public void xyrfvk(double amount, iodhfr pages)
        {
            jgxafs.dylpwe(amount, pages);
        }

        /// <summary>
        /// Same handle pattern as xyrfuy, but when the new iodhbm reports clbpbn as false the
        /// caller gets null. The handle is freed by iodhbm.fmqibl in either case.
        /// </summary>
        public iodhmy xyrfvl()
        {
            IntPtr handle = jgxafs.dylpwf();
            try
            {
                iodhbm result = new iodhbm(this, handle);

                if ((!result.clbpbn))
                {
                    return (null);
                }

                return (result);
            }
            finally
            {
                iodhbm.fmqibl(handle);
            }
        }

        public void xyrfvq(byte[] imageData)
        {
            xyrfvq(imageData, (iodhmo<byte>)null);
        }

        public void xyrfvq(byte[] imageData, int startIndex, int length)
        {
            xyrfvq(imageData, startIndex, length, (iodhmo<byte>)null);
        }

        /// <summary>
        /// Each iodhcv.routrz call takes a parameter name, a condition and a message. The checks
        /// cover the lower bound of startIndex, startIndex against the array length, a negative
        /// length, and a range that runs past the end of the array.
        /// </summary>
        public void xyrfvq(byte[] imageData, int startIndex, int length, iodhmo<byte> options)
        {
            // imageData must be checked for null here, because the checks below read
            // imageData.Length.
            iodhcv.routrt(iodiio.agynar("", 58061), imageData);
            iodhcv.routrz(iodiio.agynar("", 61458), (startIndex < iodiil.agynah(1)), iodiio.agynar("", 62296));
            iodhcv.routrz(iodiio.agynar("", 61458), (startIndex < imageData.Length ? 1 : 0) == iodiil.agynah(1), iodiio.agynar("", 60788));
            iodhcv.routrz(iodiio.agynar("", 63556), (length < iodiil.agynah(0)), iodiio.agynar("", 62344));
            iodhcv.routrz(iodiio.agynar("", 63556), (startIndex + length > imageData.Length), iodiio.agynar("", 63699));
            wpeqnh(imageData, startIndex, length, options, iodiil.agynah(0) != 0);
        }

        /// <summary>
        /// The whole array's Length is passed as the length, with the start index taken from
        /// iodiil.agynah, so the range checks in the fuller overload still apply.
        /// </summary>
        public void xyrfvq(byte[] imageData, iodhmo<byte> options)
        {
            iodhcv.routrt(iodiio.agynar("", 59083), imageData);
            xyrfvq(imageData, iodiil.agynah(1), imageData.Length, options);
        }

        public void xyrfvq(System.IO.FileInfo file)
        {
            xyrfvq(file, (iodhmo<byte>)null);
        }

        /// <summary>
        /// The file is null-checked before FullName is read, and its path then follows the same
        /// route as the string-path overload.
        /// </summary>
        public void xyrfvq(System.IO.FileInfo file, iodhmo<byte> options)
        {
            iodhcv.routrp(iodiio.agynar("", 61170), file);
            wpeqnj(file.FullName, options, iodiil.agynah(0) != 0);
        }

        public void xyrfvq(Stream stream)
        {
            xyrfvq(stream, (iodhmo<byte>)null);
        }

        /// <summary>
        /// No argument check is made here; the stream goes straight to wpeqni.
        /// </summary>
        public void xyrfvq(System.IO.Stream stream, iodhmo<byte> options)
        {
            wpeqni(stream, options, iodiil.agynah(0) != 0);
        }

        public void xyrfvq(string path)
        {
            xyrfvq(path, (iodhmo<byte>)null);
        }

        public void xyrfvq(string path, iodhmo<byte> options)
        {
            wpeqnj(path, options, iodiil.agynah(0) != 0);
        }

        /// <summary>
        /// The text is checked, and then drawn with jgxafr.kqscwz as the first argument, so callers
        /// cannot choose that value.
        /// </summary>
        public void xyrfvr(string text, double size, iodhha style)
        {
            iodhcv.routrp(iodiio.agynar("", 62196), text);
            jgxafs.dylpwg(jgxafr.kqscwz, text, size, style);
        }

        public void xyrfvv(int angle)
        {
            xyrfvv(angle, iodhgc.genfcs);
        }

        /// <summary>
        /// Without a pages argument the chain ends with iodhfr.klpyeu, and without a mode it uses
        /// iodhgc.genfcs, as the overload below also does.
        /// </summary>
        public void xyrfvv(int angle, iodhgc mode)
        {
            xyrfvv(angle, mode, iodhfr.klpyeu);
        }

        public void xyrfvv(int angle, iodhgc mode, iodhfr pages)
        {
            jgxafs.dylpwh(angle, mode, pages);
        }

        public void xyrfvv(int angle, iodhfr pages)
        {
            xyrfvv(angle, iodhgc.genfcs, pages);
        }

        #endregion
    }
}
