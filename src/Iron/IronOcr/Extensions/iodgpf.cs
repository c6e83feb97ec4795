/*
 * Byte- or text-backed iodgpm object that records the length of the counting stream it is written
 * to. Every constructor except the last two passes type code iodiil.agynah(1) to the base. The
 * size constructor builds a buffer filled with one repeated byte value. Before the base writes,
 * ymecxp copies the stream's nblqlc into pupdfl.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class iodgpf : iodgpm
    {
        private int countedLength;

        public iodgpf(string text) : base(iodiil.agynah(1), text)
        {
        }

        public iodgpf(byte[] bytes) : base(iodiil.agynah(1), bytes)
        {
        }

        /// <summary>
        /// Passes a null array to the base, then allocates size bytes and sets each one to
        /// (byte)iodiil.agynah(44).
        /// </summary>
        public iodgpf(int size) : base(iodiil.agynah(1), (byte[])null)
        {
            sgolie = new byte[size];
            for (int index = iodiil.agynah(1); index < size; index += iodiil.agynah(0))
            {
                sgolie[index] = (byte)iodiil.agynah(44);
            }
        }

        public iodgpf(int type, string text) : base(type, text)
        {
        }

        public iodgpf(int type, byte[] bytes) : base(type, bytes)
        {
        }

        public override void ymecxp(iodgra writer, Stream output)
        {
            // pupdfl is updated only for iodgnj streams. For any other stream it keeps its earlier
            // value, which is 0 if nothing was ever recorded.
            iodgnj countingStream = output as iodgnj;
            if (countingStream != null)
            {
                pupdfl = countingStream.nblqlc;
            }
            base.ymecxp(writer, output);
        }

        public int pupdfl
        {
            get
            {
                return countedLength;
            }
            private set
            {
                countedLength = value;
            }
        }

        /// <summary>
        /// Returns the buffer length, or iodiil.agynah(1) when there is no buffer.
        /// </summary>
        public int pupdfm
        {
            get
            {
                if (sgolie != null)
                {
                    return sgolie.Length;
                }
                return iodiil.agynah(1);
            }
        }
    }
}
