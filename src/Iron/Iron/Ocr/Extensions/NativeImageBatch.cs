/*
 * Packs a list of AnyBitmap images into two unmanaged buffers for native code. One block holds the
 * images' bytes back to back, and one array holds a length per image so a reader can split that
 * block. The constructor allocates and fills both buffers, and Dispose frees them. MapCode is a
 * separate static lookup from one set of integer codes to another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal sealed class NativeImageBatch : IDisposable
    {
        private IntPtr dataPointer;
        private IntPtr lengthsPointer;

        public IntPtr DataPointer
        {
            get { return dataPointer; }
            private set { dataPointer = value; }
        }

        public IntPtr LengthsPointer
        {
            get { return lengthsPointer; }
            private set { lengthsPointer = value; }
        }

        /// <summary>
        /// Every image's bytes are gathered and the total is summed first, so the data block is
        /// allocated once at full size before any copying.
        /// </summary>
        internal NativeImageBatch(List<AnyBitmap> images)
        {
            var imageBytes = new List<byte[]>();
            var lengths = new List<uint>();
            int totalLength = tetjmj.ahrtge(0);

            foreach (var img in images)
            {
                imageBytes.Add(img.GetBytes());
                int length = img.Length;
                lengths.Add((uint)length);
                totalLength += length;
            }
            DataPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(totalLength);

            int offset = tetjmj.ahrtge(0);
            // Images are written in list order, and the offset grows by each array's size, so the
            // i-th length entry describes the i-th consecutive slice of the block.
            foreach (var bytes in imageBytes)
            {
                System.Runtime.InteropServices.Marshal.Copy(bytes, tetjmj.ahrtge(0), DataPointer + offset, bytes.Length);
                offset += bytes.Length;
            }

            // The lengths are copied as ints, one per image, into a buffer sized as the image
            // count times the value from tetjmj.ahrtge(8).
            LengthsPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(lengths.Count() * tetjmj.ahrtge(8));
            System.Runtime.InteropServices.Marshal.Copy(lengths.Select(length => (int)length).ToArray(), tetjmj.ahrtge(0), LengthsPointer, lengths.Count());
        }

        /// <summary>
        /// Each pointer is freed only when it is non-zero and is then reset to IntPtr.Zero, so
        /// calling Dispose a second time frees nothing twice.
        /// </summary>
        public void Dispose()
        {
            if (DataPointer != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(DataPointer);
                DataPointer = IntPtr.Zero;
            }
            if (LengthsPointer != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(LengthsPointer);
                LengthsPointer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Each listed input code maps to a fixed negative value; any unlisted code, such as 126,
        /// falls to the default and yields -1.
        /// </summary>
        internal static int MapCode(int code)
        {
            switch (code)
            {
                case 116:
                    return -249;

                case 121:
                    return -247;

                case 122:
                    return -255;

                case 123:
                    return -250;

                case 124:
                    return -16;

                case 125:
                    return -246;

                case 127:
                    return -253;

                case 128:
                    return -244;

                case 129:
                    return -245;

                case 130:
                    return -15;

                case 135:
                    return -256;

                case 139:
                    return -254;

                default:
                    return -1;
            }
        }
    }
}
