/*
 * Writes one shape through the two iodgkp stream hooks, using the name from shape.ygidtn: xhomjz
 * writes a fixed encoded header, gxxxaw and the name through gxxxbg.ritapr, and xhomka hands the
 * property list to an iodgil built from the same context and shape.
 */
namespace IronOcr.Extensions {
    using System.IO;

    internal sealed class iodgko: iodgkp {
        /// <summary>
        /// Encoded once when the type is initialised and shared by every instance.
        /// </summary>
        private static readonly byte[] groupHeader = iodgfk.bdjutg(iodiio.agynar("", 62004));
        private readonly iodgil properties;
        private readonly string shapeName = string.Empty;
        public iodgko(iodgkv context, iodgfa shape): base(context) {
            shapeName = shape.ygidtn;
            properties = new iodgil(context, shape);
        }
        protected override void xhomjz(Stream stream) {
            stream.Write(groupHeader, (int)iodiil.agynah(1), groupHeader.Length);
            stream.Write(gxxxaw, (int)iodiil.agynah(1), gxxxaw.Length);
            gxxxbg.ritapr(stream, shapeName, iodiil.agynah(0) != 0, iodiil.agynah(0) != 0);
        }
        protected override void xhomka(Stream stream) {
            properties.xrmycy(stream);
        }
    }
}
