/*
 * Holds an RGBA color as four managed bytes and copies it into unmanaged memory for native calls
 * that take a pointer. GetPointer, also reached through the implicit nint conversion, calls
 * DeletePointer, packs the current values into NativeColor, allocates a block of that struct's
 * size and writes the struct into it. The block's address is kept in allocatedPointer, and each
 * new call overwrites that field with the new address. Dispose and the finalizer both call
 * DeletePointer.
 */
namespace Iron.Ocr.Extensions
{
    internal partial class ColorSettings : EvtaLiaware.Pdfium.IMarshalableStruct, System.IDisposable
    {
        /// <summary>
        /// The default sequential layout makes this a 4-byte struct in Red, Green, Blue, Alpha
        /// order, and that is the byte order native code reads. Reordering the fields changes what
        /// the pointer exposes.
        /// </summary>
        internal struct NativeColor
        {
            internal byte Red;
            internal byte Green;
            internal byte Blue;
            internal byte Alpha;
        }

        private NativeColor nativeColor;

        private byte red;

        private byte green;

        private byte blue;

        private byte alpha;
        /// <summary>
        /// Each conversion runs GetPointer, so every use allocates a fresh block and replaces the
        /// tracked address.
        /// </summary>
        public static implicit operator nint(ColorSettings settings)
        {
            return settings.GetPointer(default(nint?));
        }
        public byte Red
        {
            get
            {
                return red;
            }
            set
            {
                red = value;
            }
        }
        public byte Green
        {
            get
            {
                return green;
            }
            set
            {
                green = value;
            }
        }
        public byte Blue
        {
            get
            {
                return blue;
            }
            set
            {
                blue = value;
            }
        }
        public byte Alpha
        {
            get
            {
                return alpha;
            }
            set
            {
                alpha = value;
            }
        }

        private nint allocatedPointer = System.IntPtr.Zero;
        public ColorSettings()
        {
            // Alpha's default comes from a different pdckmw.xuucvq argument than the three color
            // channels.
            Red = (byte)pdckmw.xuucvq(0);
            Green = (byte)pdckmw.xuucvq(0);
            Blue = (byte)pdckmw.xuucvq(0);
            Alpha = (byte)pdckmw.xuucvq(129);
        }
        /// <summary>
        /// Lets a forgotten instance still reach DeletePointer when collected. The SuppressFinalize
        /// call in Dispose stops this from running again after an explicit Dispose.
        /// </summary>
        ~ColorSettings()
        {
            Dispose();
        }

        public void Dispose()
        {
            DeletePointer();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The pointer argument is overwritten before it is read, so whatever a caller passes has
        /// no effect.
        /// </summary>
        public nint GetPointer(nint? pointer = default(nint?))
        {
            DeletePointer();
            NativeColor color;
            color.Red = Red;
            color.Green = Green;
            color.Blue = Blue;
            color.Alpha = Alpha;
            nativeColor = color;
            pointer = new nint?(System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(nativeColor)));
            allocatedPointer = pointer.Value;
            // The third argument is StructureToPtr's fDeleteOld flag. The block was just
            // allocated, so it holds no earlier structure.
            System.Runtime.InteropServices.Marshal.StructureToPtr(nativeColor, pointer.Value, pdckmw.xuucvq(0) != 0);
            return pointer.Value;
        }
    }
}
