/*
 * Exposes a tlpyzx object as a seekable Stream. Read, Write and the generic struct methods pass
 * the stream's cached position to tlpyzx calls, and Read and Write then go through the Position
 * setter, which writes the new value to the view's yxdoot and reads it back. Attach fixes the read
 * and write permissions once. Length, Flush, Read, Write, Seek, SetLength and the generic methods
 * call EnsureOpen first, so after Dispose they throw ObjectDisposedException. The Position getter
 * and the Can* properties read stored fields without that check.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;


#pragma warning disable
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyzy : Stream
    {
        /// <summary>
        /// All reads, writes, flushes and length queries go to this object. SetLength replaces it,
        /// and Dispose sets it to null.
        /// </summary>
        private tlpyzx view;

        /// <summary>
        /// Cached current position. The Position setter reassigns it from view.yxdoot, and Seek
        /// sets it directly.
        /// </summary>
        private long position;

        /// <summary>
        /// Position captured in Attach. Seek measures SeekOrigin.Begin from here and refuses any
        /// target that would land below it.
        /// </summary>
        private long origin;

        /// <summary>
        /// Cleared by Dispose. CanRead, CanWrite and CanSeek fold it in, so they report false once
        /// the stream is closed.
        /// </summary>
        private bool isOpen;

        private bool canRead;

        /// <summary>
        /// Write and qlk throw ArgumentException while this is false.
        /// </summary>
        private bool canWrite;

        public override long Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.EnsureOpen();
                // Values below the bound returned by tlqbmv.cxgscu(1) are rejected before the view
                // is touched.
                if (value < tlqbmv.cxgscu(1))
                {
                    throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 62587), tlqbmv.cxgscu(161)));
                }
                this.view.yxdoot = value;
                // Reading the value back means position holds whatever the view actually stored.
                this.position = this.view.yxdoot;
            }
        }

        public override long Length
        {
            get
            {
                this.EnsureOpen();
                // Length always comes from the view, never from this stream's own fields.
                return this.view.yxdoou;
            }
        }

        public override bool CanRead
        {
            get
            {
                return this.isOpen && this.canRead;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return this.isOpen && this.canWrite;
            }
        }

        public override bool CanSeek
        {
            get
            {
                // There is no separate seek flag: seeking is allowed whenever the stream is open.
                return this.isOpen;
            }
        }

        public tlpyzy(tlpyzx accessor)
        {
            if (accessor == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58270), tlqbmv.cxgscu(554)));
            }
            Attach(accessor);
        }

        private void Attach(tlpyzx accessor)
        {
            this.view = accessor;
            // Each permission is true when yxdoot masked with the value from tlqbmv.cxgscu is
            // above the threshold value, compared as unsigned.
            this.canRead = (uint)(accessor.yxdoot & tlqbmv.cxgscu(18)) > (uint)tlqbmv.cxgscu(1);
            this.canWrite = (uint)(accessor.yxdoot & tlqbmv.cxgscu(20)) > (uint)tlqbmv.cxgscu(1);
            this.isOpen = true;
            this.position = this.view.yxdoot;
            // Recording origin here makes Seek treat the attach point as the start of the stream.
            origin = position;
        }

        public override void Flush()
        {
            this.EnsureOpen();
            this.view.exujyz();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            this.EnsureOpen();
            if (buffer == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 59390), tlqbmv.cxgscu(1280)));
            }
            if (offset < tlqbmv.cxgscu(1))
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 57767), tlqbmv.cxgscu(1212)));
            }
            // The check is written as buffer.Length - offset < count because, with offset already
            // checked, the subtraction cannot overflow, while offset + count could.
            if (count < tlqbmv.cxgscu(1) || buffer.Length - offset < count)
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 59432), tlqbmv.cxgscu(1281)));
            }
            // qlg reports how many bytes it moved. Position advances by that amount, so a short
            // read moves it only that far: position 100, count 50, qlg returns 20, new position
            // 120.
            int bytesRead = this.view.qlg(this.position, buffer, offset, count);
            this.Position += bytesRead;
            return bytesRead;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this.EnsureOpen();
            if (!this.canWrite)
            {
                throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 58522), tlqbmv.cxgscu(1282)));
            }
            if (buffer == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61468), tlqbmv.cxgscu(1283)));
            }
            if (offset < tlqbmv.cxgscu(1))
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 61460), tlqbmv.cxgscu(1284)));
            }
            if (count < tlqbmv.cxgscu(1) || buffer.Length - offset < count)
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 60247), tlqbmv.cxgscu(1285)));
            }
            this.view.exujyy(this.position, buffer, offset, count);
            // Position advances by the full count, since exujyy returns no byte total here.
            this.Position += count;
        }

        /// <summary>
        /// Copies Marshal.SizeOf(T) bytes from the view at the current position into unmanaged
        /// memory and converts them to T. The byte count is returned and Position does not move.
        /// For a 16-byte T and a view length of 100, offsets up to 84 pass the bounds check.
        /// </summary>
        public int ymyiny<T>(long offset, out T value) where T : struct
        {
            this.EnsureOpen();
            if (offset < tlqbmv.cxgscu(1))
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 63250), tlqbmv.cxgscu(1286)));
            }
            int num = Marshal.SizeOf(typeof(T));
            if (this.view.yxdoou - offset < num)
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 60629), tlqbmv.cxgscu(379)));
            }
            IntPtr intPtr = Marshal.AllocHGlobal(num);
            int result;
            try
            {
                this.view.qlh(this.position, intPtr, num);
                value = (T)((object)Marshal.PtrToStructure(intPtr, typeof(T)));
                result = num;
            }
            finally {
                // The unmanaged buffer is freed even when qlh or PtrToStructure throws.
                Marshal.FreeHGlobal(intPtr);
            }
            return result;
        }

        /// <summary>
        /// Marshals value into an unmanaged buffer of Marshal.SizeOf(T) bytes and hands it to
        /// view.exujyy at the current position. Unlike Write, it does not advance Position.
        /// </summary>
        public void qlk<T>(long offset, ref T value) where T : struct
        {
            this.EnsureOpen();
            if (!this.canWrite)
            {
                throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 61089), tlqbmv.cxgscu(1287)));
            }
            if (offset < tlqbmv.cxgscu(1))
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 59460), tlqbmv.cxgscu(1288)));
            }
            int num = Marshal.SizeOf(typeof(T));
            if (this.view.yxdoou - offset < num)
            {
                throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 60595), tlqbmv.cxgscu(1289)));
            }
            IntPtr intPtr = Marshal.AllocHGlobal(num);
            try
            {
                Marshal.StructureToPtr(value, intPtr, false);
                this.view.exujyy(this.position, intPtr, num);
            }
            finally
            {
                Marshal.FreeHGlobal(intPtr);
            }
        }

        /// <summary>
        /// Each case updates both view.yxdoot and position and returns the new value. Targets below
        /// origin raise IOException through ThrowSeekBeforeBegin. Example: origin 10, position 30,
        /// Current with offset -25 gives 5, which throws. End with length 100 and offset -20 gives
        /// 80.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            this.EnsureOpen();
            long num;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    {
                        if (offset < tlqbmv.cxgscu(1))
                        {
                            tlpyzy.ThrowSeekBeforeBegin();
                        }
                        // Begin is relative to origin, not to zero, so Begin 0 lands at the attach
                        // point.
                        num = this.origin + offset;
                        this.view.yxdoot = num;
                        this.position = num;
                        return num;
                    }
                case SeekOrigin.Current:
                    {
                        if (offset + this.position < this.origin)
                        {
                            tlpyzy.ThrowSeekBeforeBegin();
                        }
                        num = this.position + offset;
                        this.view.yxdoot = num;
                        this.position = num;
                        return num;
                    }
                case SeekOrigin.End:
                    {
                        if (this.view.yxdoou + offset < this.origin)
                        {
                            tlpyzy.ThrowSeekBeforeBegin();
                        }
                        num = this.view.yxdoou + offset;
                        this.view.yxdoot = num;
                        this.position = num;
                        return num;
                    }
                default:
                    {
                        // SeekOrigin values outside Begin, Current and End reach here.
                        throw new System.ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 62724), tlqbmv.cxgscu(1290)));
                    }
            }
        }

        /// <summary>
        /// Takes the flag and FileStream from the old view, sets that flag false on the old view
        /// before disposing it, then resizes the file and wraps it in a new tlpyzx with the saved
        /// flag. Attach is not rerun, so position, origin and the permission flags stay as they
        /// were.
        /// </summary>
        public override void SetLength(long value)
        {
            this.EnsureOpen();
            bool ownsStream = this.view.yxdoot;
            FileStream fileStream = this.view.yxdoot;
            this.view.yxdoot = false;
            this.view.Dispose();
            fileStream.SetLength(value);
            this.view = new tlpyzx(fileStream, ownsStream);
        }

        /// <summary>
        /// isOpen is cleared even when disposing is false, but the view is disposed only when
        /// disposing is true. base.Dispose runs in finally, so it still happens if view.Dispose
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.isOpen = false;
                if (disposing && this.view != null)
                {
                    this.view.Dispose();
                    this.view = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void EnsureOpen()
        {
            if (!this.isOpen)
            {
                throw new ObjectDisposedException(tlpziq.toyflg(tlqbmy.cxgscu("", 63466), tlqbmv.cxgscu(1291)));
            }
        }

        private static void ThrowSeekBeforeBegin()
        {
            throw new IOException(tlpziq.toyflg(tlqbmy.cxgscu("", 58738), tlqbmv.cxgscu(991)));
        }
    }
}
