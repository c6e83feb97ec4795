/*
 * Keeps rectangle coordinates as managed ints and copies them on request into a freshly allocated
 * unmanaged block, so they can be passed as a pointer; FromPointer reads such a block back into a
 * Rectangle. Each instance owns at most one block: every GetPointer call frees the previous one,
 * and Dispose or the finalizer frees the last. Because the implicit IntPtr conversion calls
 * GetPointer, each conversion allocates again and invalidates any pointer handed out earlier.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium;
using MeasurementUnits = EvtaLiaware.Drawing.MeasurementUnits;

namespace Iron.Ocr.Extensions
{
    internal class NativeRectangle : IMarshalableStruct, IDisposable
    {
        private RectangleStruct structure;
        private int x;
        private int y;
        private int width;
        private int height;

        /// <summary>
        /// Null converts to IntPtr.Zero; otherwise a new block is allocated and the block from any
        /// earlier conversion is freed.
        /// </summary>
        public static implicit operator IntPtr (NativeRectangle rectangle)
        {
            if (rectangle == null)
                return IntPtr.Zero;
            return rectangle.GetPointer();
        }

        public int X
        {
            get => x;
            set => x = value;
        }

        public int Y
        {
            get => y;
            set => y = value;
        }

        public int Width
        {
            get => width;
            set => width = value;
        }

        public int Height
        {
            get => height;
            set => height = value;
        }

        private IntPtr pointer = IntPtr.Zero;

        internal NativeRectangle()
        {
        }

        internal NativeRectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Frees the block if the object is collected without having been disposed.
        /// </summary>
        ~NativeRectangle() => Dispose();

        public void Dispose()
        {
            DeletePointer();
            // Once the block is freed the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees any earlier block first, then snapshots the current X, Y, Width and Height;
        /// changing a property afterwards does not reach the returned memory until GetPointer is
        /// called again.
        /// </summary>
        public IntPtr GetPointer(IntPtr? target = null)
        {
            DeletePointer();
            structure = new RectangleStruct
                     {
                         X = X,
                         Y = Y,
                         Width = Width,
                         Height = Height
                     };
            target = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
            pointer = target.Value;
            // fDeleteOld is false because the block is freshly allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(structure, target.Value, false);
            return target.Value;
        }

        /// <summary>
        /// Only reads the memory at source; that memory is not freed here and stays the caller's to
        /// release.
        /// </summary>
        internal static Rectangle FromPointer(IntPtr source)
        {
            var structure = Marshal.PtrToStructure<RectangleStruct>(source);
            return new Rectangle(structure.X, structure.Y, structure.Width, structure.Height, (MeasurementUnits)vjruap.xybvfi(4));
        }

        public void DeletePointer()
        {
            if (pointer != IntPtr.Zero) Marshal.FreeHGlobal(pointer);
            // Zeroing the field lets DeletePointer be called repeatedly, as Dispose and later
            // GetPointer calls do, without freeing the same block twice.
            pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Field order X, Y, Width, Height is the layout written to and read from unmanaged memory;
        /// reordering the fields changes that layout.
        /// </summary>
        internal struct RectangleStruct
        {
            internal int X;
            internal int Y;
            internal int Width;
            internal int Height;
        }
        /// <summary>
        /// Looks the code up in a fixed table of cases keyed on the code minus a constant offset;
        /// any code not listed returns one shared default value.
        /// </summary>
        internal static int TranslateCode(int code)
        {
            var value = code;
            switch (value - (~(-186524644 - -186524471) >> 1))
            {
                case 5:
                    return (-4 << 5) >> 4;
                case 12:
                    return (-(-(-96 >> 1) >> 4)) << 1;
                case 6:
                    return ((-471110834) ^ 471111086) >> 5;
                case 11:
                    return (((-139393822) - 158058751) + 297452562) << 5 >> 5;
                case 3:
                    return ((-456629910) ^ (-127906630)) - 480783879;
                case 0:
                    return 847706847 - 312396469 + (-535310391);
                case 9:
                    return (~(-671182831) + -671182845);
                case 1:
                    return (-32587084 + 564706117) - 532119047;
                case 8:
                    return -~(-(4));
                case 10:
                    return (~-578433116) ^ -578433122;
                case 7:
                    return ((-(-107033470 + 623324412)) - -516290937);
                case 21:
                    return -((30958114 - -158644282) ^ 189602410);
                case 20:
                    return (541437978 >> 1) + (-270719049);
                case 18:
                    return (~(-(1139995093) + 522193035)) ^ (-617802051);
            }
            return -(689469133 - 458771109 >> 3) - -28837252;
        }
    }
}
