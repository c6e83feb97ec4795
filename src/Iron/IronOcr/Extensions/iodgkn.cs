/*
 * Holds one named property whose value is a long, double, bool, iodgfd colour, int or Point array,
 * or iodgfx picture, and writes it to a stream. Each public constructor stores the value together
 * with a kind code taken from iodiil.agynah. xrmycy then writes fixed iodgid delimiter bytes and
 * iodgfk-encoded text around the name, and picks the value's encoding from that code. ccjfiq
 * returns the name.
 */
namespace IronOcr.Extensions {
    using System.Drawing;
    using System.IO;

    internal sealed class iodgkn: iodgic {
        private const int KindArray = 5;
        private const int KindBoolean = 2;
        private const int KindColor = 4;
        private const int KindDouble = 3;
        private const int KindPicture = 6;
        private const int KindInteger = 1;
        public const string gxxwzu = "adjustValue";
        public const string gxxwzv = "fillColor";
        public const string gxxwzw = "fFlipH";
        public const string gxxwzx = "fFlipV";
        public const string gxxwzy = "geoBottom";
        public const string gxxwzz = "geoLeft";
        public const string gxxxaa = "geoRight";
        public const string gxxxab = "geoTop";
        public const string gxxxac = "pib";
        public const string gxxxad = "fLayoutInCell";
        public const string gxxxae = "lineColor";
        public const string gxxxaf = "pVerticies";
        /// <summary>
        /// Kind code set by the constructor; xrmycy subtracts iodiil.agynah(0) from it to pick a
        /// switch case, so it must agree with the runtime type of propertyValue.
        /// </summary>
        private readonly int valueKind;
        private readonly object propertyValue;
        private readonly string propertyName = string.Empty;
        /// <summary>
        /// Leaves valueKind at its default of zero, so xrmycy picks its case from zero minus
        /// iodiil.agynah(0) rather than from a code a constructor assigned.
        /// </summary>
        private iodgkn(string name, object value) {
            propertyName = name;
            propertyValue = value;
        }
        public iodgkn(string name, long value) {
            propertyName = name;
            propertyValue = value;
            valueKind = (int)iodiil.agynah(0);
        }
        public iodgkn(string name, double value) {
            propertyName = name;
            propertyValue = value;
            valueKind = (int)iodiil.agynah(6);
        }
        public iodgkn(string name, bool value) {
            propertyName = name;
            propertyValue = value;
            valueKind = (int)iodiil.agynah(11);
        }
        public iodgkn(string name, iodgfd color) {
            propertyName = name;
            valueKind = (int)iodiil.agynah(8);
            propertyValue = color;
        }
        /// <summary>
        /// Shares its kind code with the Point[] constructor; xrmycy tells the two apart by testing
        /// the stored array's type.
        /// </summary>
        public iodgkn(string name, int[] values) {
            propertyName = name;
            valueKind = (int)iodiil.agynah(4);
            propertyValue = values;
        }
        public iodgkn(string name, Point[] points) {
            propertyName = name;
            valueKind = (int)iodiil.agynah(4);
            propertyValue = points;
        }
        public iodgkn(string name, iodgfx picture) {
            propertyName = name;
            valueKind = (int)iodiil.agynah(7);
            propertyValue = picture;
        }
        public string ccjfiq() {
            return propertyName;
        }
        /// <summary>
        /// Writes the property as a fixed sequence: delimiter and encoded text chunks, the name,
        /// more chunks, then the value encoded by kind, and finally closing delimiters. Each write
        /// passes iodiil.agynah(1) as the buffer offset and the buffer's full length as the count.
        /// </summary>
        public override void xrmycy(Stream stream) {
            stream.Write(iodgid.irxjpk, (int)iodiil.agynah(1), iodgid.irxjpk.Length);
            byte[] bytes = iodgfk.bdjutg(iodiio.agynar("", 63645));
            stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
            stream.Write(iodgid.irxjpk, (int)iodiil.agynah(1), iodgid.irxjpk.Length);
            bytes = iodgfk.bdjutg(iodiio.agynar("", 58663));
            stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
            stream.Write(iodgid.irxjpj, (int)iodiil.agynah(1), iodgid.irxjpj.Length);
            bytes = iodgfk.bdjutg(propertyName);
            stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
            stream.Write(iodgid.irxjph, (int)iodiil.agynah(1), iodgid.irxjph.Length);
            stream.Write(iodgid.irxjpk, (int)iodiil.agynah(1), iodgid.irxjpk.Length);
            bytes = iodgfk.bdjutg(iodiio.agynar("", 58999));
            stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
            stream.Write(iodgid.irxjpj, (int)iodiil.agynah(1), iodgid.irxjpj.Length);
            int num = valueKind;

            // Each case casts propertyValue to the type its constructor stored, so a valueKind
            // that does not match the value would make the cast throw InvalidCastException.
            switch (num - iodiil.agynah(0)) {
            case 0:
            case 2:
                // The text comes from ToString, so a double is formatted with the current culture,
                // and a null value would throw NullReferenceException.
                bytes = iodgfk.bdjutg(propertyValue.ToString());
                stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                break;
            case 1:
                // Writes one of two fixed encoded strings depending on the flag; a null value
                // makes the unboxing cast throw NullReferenceException.
                if ((bool)propertyValue) {
                    bytes = iodgfk.bdjutg(iodiio.agynar("", 57749));
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    break;
                }

                bytes = iodgfk.bdjutg(iodiio.agynar("", 59730));
                stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                break;
            case 3: {
                iodgfd color = (iodgfd)propertyValue;
                // Shifts bind tighter than the ORs, so bsubuu and bsubut are each moved left by
                // their iodiil amount and combined with bsubuv into one int, which iarewn turns
                // into bytes.
                bytes = iarewn(color.bsubuv | color.bsubuu << (int)iodiil.agynah(9) | color.bsubut << (int)iodiil.agynah(13));
                stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                break;
            }
            case 4:
                // The int[] layout is a fixed header, the element count, a separator, and then the
                // elements with irxjpi between them.
                if (propertyValue is int[]) {
                    int[] array = (int[])propertyValue;
                    bytes = iodgfk.bdjutg(iodiio.agynar("", 57406));
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    bytes = iarewn(array.Length);
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    stream.Write(iodgid.irxjpi, (int)iodiil.agynah(1), iodgid.irxjpi.Length);

                    for (int index = (int)iodiil.agynah(1); index < array.Length; index += (int)iodiil.agynah(0)) {
                        bytes = iarewn(array[index]);
                        stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                        // A separator is written only when another element follows, because the
                        // next index is this index plus the loop step, so no separator comes after
                        // the last element.
                        if (index < array.Length - iodiil.agynah(0)) {
                            stream.Write(iodgid.irxjpi, (int)iodiil.agynah(1), iodgid.irxjpi.Length);
                        }
                    }

                    break;
                }

                // Any other value, including null, writes nothing here, and the closing delimiters
                // below are still written.
                if (!(propertyValue is Point[])) {
                    break;
                }

                // Point arrays use the same header, count and separator pattern, but each point
                // writes its X and Y wrapped in three fixed encoded strings.
                Point[] points = (Point[])propertyValue;
                bytes = iodgfk.bdjutg(iodiio.agynar("", 58982));
                stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                bytes = iarewn(points.Length);
                stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                stream.Write(iodgid.irxjpi, (int)iodiil.agynah(1), iodgid.irxjpi.Length);
                for (int index = (int)iodiil.agynah(1); index < points.Length; index += (int)iodiil.agynah(0)) {
                    bytes = iodgfk.bdjutg(iodiio.agynar("", 58572));
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    bytes = iarewn(points[index].X);
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    bytes = iodgfk.bdjutg(iodiio.agynar("", 63435));
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    bytes = iarewn(points[index].Y);
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    bytes = iodgfk.bdjutg(iodiio.agynar("", 60424));
                    stream.Write(bytes, (int)iodiil.agynah(1), bytes.Length);
                    if (index < points.Length - iodiil.agynah(0)) {
                        stream.Write(iodgid.irxjpi, (int)iodiil.agynah(1), iodgid.irxjpi.Length);
                    }
                }

                break;
            case 5: {
                iodgfx picture = (iodgfx)propertyValue;
                // The picture goes to an iodgkk writer built from the inherited gxxwxc and the
                // picture. Its skqxav flag is set from whether iodiil.agynah(0) is nonzero, and
                // its output sits between an irxjpk write and an irxjph write.
                iodgkk pictureWriter = new iodgkk(gxxwxc, picture);
                pictureWriter.skqxav(iodiil.agynah(0) != 0);
                stream.Write(iodgid.irxjpk, (int)iodiil.agynah(1), iodgid.irxjpk.Length);
                pictureWriter.xrmycy(stream);
                stream.Write(iodgid.irxjph, (int)iodiil.agynah(1), iodgid.irxjph.Length);
                break;
            }
            }

            // With the irxjph written after the name, these two match in count the three irxjpk
            // writes above, and removing one breaks that pairing.
            stream.Write(iodgid.irxjph, (int)iodiil.agynah(1), iodgid.irxjph.Length);
            stream.Write(iodgid.irxjph, (int)iodiil.agynah(1), iodgid.irxjph.Length);
        }
    }
}
