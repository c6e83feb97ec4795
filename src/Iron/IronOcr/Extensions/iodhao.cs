using System.Collections.Generic;
using System.IO;
using ImageMagick;

namespace IronOcr.Extensions
{
    /// <summary>
    /// One image frame with nine properties. They are filled from a loaded source or from one frame
    /// of a multi-frame image.
    /// </summary>
    internal sealed class iodhao : iodhjn
    {
        /// <summary>
        /// These fields change only through the private setters, and oovnze assigns every one of
        /// them together.
        /// </summary>
        private iodhfu sourceKind;
        private iodhfz pixelKind;
        private iodhnb details;
        private string label;
        private MagickFormat format;
        private int firstSize;
        private iodhgo layout;
        private int secondSize;
        private int thirdSize;

        /// <summary>
        ///     Initializes a new instance of the iodhao class.
        /// </summary>
        public iodhao()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the iodhao class.
        /// </summary>
        /// <param name="data">
        ///     The array.
        /// </param>
        public iodhao(byte[] data)
            : this()
        {
            // Every loading constructor delegates to the matching qwnwap overload. The
            // parameterless one leaves the fields at their defaults: null for references and zero
            // for the int sizes.
            qwnwap(data);
        }

        /// <summary>
        ///     Initializes a new instance of the iodhao class.
        /// </summary>
        public iodhao(byte[] data, int offset, int count)
            : this()
        {
            qwnwap(data, offset, count);
        }

        /// <summary>
        ///     Initializes a new instance of the iodhao class.
        /// </summary>
        public iodhao(FileInfo file)
            : this()
        {
            qwnwap(file);
        }

        /// <summary>
        ///     Initializes a new instance of the iodhao class.
        /// </summary>
        public iodhao(Stream stream)
            : this()
        {
            qwnwap(stream);
        }

        /// <summary>
        ///     Initializes a new instance of the iodhao class.
        /// </summary>
        /// <param name="path">
        ///     The string.
        /// </param>
        public iodhao(string path)
            : this()
        {
            qwnwap(path);
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public iodhfu tfnpqn
        {
            get
            {
                return sourceKind;
            }
            private set
            {
                sourceKind = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public iodhfz tfnpqo
        {
            get
            {
                return pixelKind;
            }
            private set
            {
                pixelKind = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public iodhnb tfnpqp
        {
            get
            {
                return details;
            }
            private set
            {
                details = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public string tfnpqq
        {
            get
            {
                return label;
            }
            private set
            {
                label = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public MagickFormat tfnpqr
        {
            get
            {
                return format;
            }
            private set
            {
                format = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public int tfnpqs
        {
            get
            {
                return firstSize;
            }
            private set
            {
                firstSize = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public iodhgo tfnpqt
        {
            get
            {
                return layout;
            }
            private set
            {
                layout = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public int tfnpqu
        {
            get
            {
                return secondSize;
            }
            private set
            {
                secondSize = value;
            }
        }

        /// <summary>
        ///     Gets the property.
        /// </summary>
        public int tfnpqv
        {
            get
            {
                return thirdSize;
            }
            private set
            {
                thirdSize = value;
            }
        }

        /// <summary>
        ///     The oovnyz.
        /// </summary>
        /// <param name="data">
        ///     The array.
        /// </param>
        /// <returns>
        ///     The <see cref="IEnumerable{iodhjn}" />.
        /// </returns>
        public static IEnumerable<iodhjn> oovnyz(byte[] data)
        {
            // This method is an iterator, so nothing is read until the result is enumerated. The
            // using block disposes the frame collection only after enumeration ends or the
            // enumerator is disposed, so callers should finish the loop or dispose it.
            using (iodhan frames = new iodhan())
            {
                frames.qmiamg(data);
                foreach (iodhjo<byte> frame in frames)
                {
                    iodhao image = new iodhao();
                    // The frame's properties are read here, while the collection is still open.
                    image.oovnze(frame);
                    yield return image;
                }
            }
        }

        /// <summary>
        ///     The oovnza.
        /// </summary>
        /// <param name="data">
        ///     The array.
        /// </param>
        /// <returns>
        ///     The <see cref="IEnumerable{iodhjn}" />.
        /// </returns>
        public static IEnumerable<iodhjn> oovnza(byte[] data, int offset, int count)
        {
            using (iodhan frames = new iodhan())
            {
                frames.qmiamg(data, offset, count);
                foreach (iodhjo<byte> frame in frames)
                {
                    iodhao image = new iodhao();
                    image.oovnze(frame);
                    yield return image;
                }
            }
        }

        /// <summary>
        ///     The oovnzb.
        /// </summary>
        /// <returns>
        ///     The <see cref="IEnumerable{iodhjn}" />.
        /// </returns>
        public static IEnumerable<iodhjn> oovnzb(FileInfo file)
        {
            // This method is not an iterator, so this call runs as soon as the method is called.
            // The frames themselves are read only when the returned sequence is enumerated.
            iodhcv.routrp(iodiio.agynar("\uF49B\uF494\uF491\uF498", 62636), file);
            // FullName is read here, so file must not be null by this point. The work goes through
            // the path-based split.
            return oovnzd(file.FullName);
        }

        /// <summary>
        ///     The oovnzc.
        /// </summary>
        /// <returns>
        ///     The <see cref="IEnumerable{iodhjn}" />.
        /// </returns>
        public static IEnumerable<iodhjn> oovnzc(Stream stream)
        {
            using (iodhan frames = new iodhan())
            {
                frames.qmiamg(stream);
                foreach (iodhjo<byte> frame in frames)
                {
                    iodhao image = new iodhao();
                    image.oovnze(frame);
                    yield return image;
                }
            }
        }

        /// <summary>
        ///     The oovnzd.
        /// </summary>
        /// <param name="path">
        ///     The <see cref="string" />.
        /// </param>
        /// <returns>
        ///     The <see cref="IEnumerable{iodhjn}" />.
        /// </returns>
        public static IEnumerable<iodhjn> oovnzd(string path)
        {
            using (iodhan frames = new iodhan())
            {
                frames.qmiamg(path);
                foreach (iodhjo<byte> frame in frames)
                {
                    iodhao image = new iodhao();
                    image.oovnze(frame);
                    yield return image;
                }
            }
        }

        /// <summary>
        /// This is public and can be called on an existing instance. It replaces all nine
        /// properties with those of the new image.
        /// </summary>
        public void qwnwap(byte[] data)
        {
            using (iodham source = new iodham())
            {
                source.xyrfvq(data);
                // Values are copied while source is still open, and the using block disposes it
                // right after.
                oovnze(source);
            }
        }

        public void qwnwap(byte[] data, int offset, int count)
        {
            using (iodham source = new iodham())
            {
                source.xyrfvq(data, offset, count);
                oovnze(source);
            }
        }

        public void qwnwap(FileInfo file)
        {
            using (iodham source = new iodham())
            {
                source.xyrfvq(file);
                oovnze(source);
            }
        }

        public void qwnwap(Stream stream)
        {
            using (iodham source = new iodham())
            {
                source.xyrfvq(stream);
                oovnze(source);
            }
        }

        public void qwnwap(string path)
        {
            using (iodham source = new iodham())
            {
                source.xyrfvq(path);
                oovnze(source);
            }
        }

        /// <summary>
        ///     The oovnze.
        /// </summary>
        /// <param name="frame">
        ///     The bitmap image.
        /// </param>
        private void oovnze(iodhjo<byte> frame)
        {
            // All nine properties are assigned so that a reload keeps nothing from the previous
            // image.
            tfnpqn = frame.lcaege;
            tfnpqo = frame.lcaegi;
            tfnpqp = frame.lcaegj;
            tfnpqq = frame.lcaegn;
            tfnpqr = frame.lcaegp;
            tfnpqs = frame.lcaegv;
            tfnpqt = frame.lcaegw;
            tfnpqu = frame.lcaehe;
            tfnpqv = frame.lcaehj;
        }
    }
}
