using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Advanced vision stream
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class AvxStreamObject : AsyncNativeObject
    {
        private readonly IStreamRemote _data;
        private readonly IStreamRemote _events;
        private Native.Delegates.propagator_on_available_fn _propagator;

        /// <summary>
        /// Initializes a new instance of the <see cref="AvxStreamObject" /> class.
        /// </summary>
        /// <param name="handle">The raw avx handle.</param>
        /// <param name="offset_data">The offset of the data channel.</param>
        /// <param name="offset_events">The offset of the event channel.</param>
        /// <param name="ownsHandle">Determines whether to free the underlying object on disposal.</param>
        public unsafe AvxStreamObject(Native.Structures.avx_stream_t* handle, int offset_data, int offset_events, bool ownsHandle = true) : base((IntPtr)handle, ownsHandle)
        {
            // Both channels share the same native handle and differ only by offset, so they must
            // not outlive this object when it owns the handle.
            _data = new DataStreamRemote(handle, offset_data);
            _events = new EventStreamRemote(handle, offset_events);
        }

        /// <summary>
        /// The data channel.
        /// </summary>
        public IStreamRemote Data => _data;

        /// <summary>
        /// The event channel.
        /// </summary>
        public IStreamRemote Events => _events;

        /// <summary>
        /// Write the provided header
        /// </summary>
        /// <param name="objHeader">The stream header to write.</param>
        public unsafe AvxStreamHeaderResult WriteHeader(AvxStreamHeader objHeader)
        {
            if (objHeader == null)
                throw new ArgumentNullException(StringPool.Get(73862));

            // Filled by the native write; the result object takes ownership (true) and frees it.
            Native.Structures.avx_stream_header_result* outHeader;
            // Extended headers need the ext entry point because the native struct layout differs.
            if (objHeader.IsExtended)
                ErrorHelper.CheckError(NativeInstance.Value.avx_stream_header_write_ext((Native.Structures.avx_stream_t*)(IntPtr)Handle, (Native.Structures.avx_stream_header_ext*)(IntPtr)objHeader.GetHandle(), &outHeader), null);
            else
                ErrorHelper.CheckError(NativeInstance.Value.avx_stream_header_write((Native.Structures.avx_stream_t*)(IntPtr)Handle, (Native.Structures.avx_stream_header*)(IntPtr)objHeader.GetHandle(), &outHeader), null);
            return new AvxStreamHeaderResult(outHeader, true);
        }

        /// <summary>
        /// Flushes the stream.
        /// </summary>
        public unsafe void Flush()
        {
            ErrorHelper.CheckError(NativeInstance.Value.avx_stream_flush((Native.Structures.avx_stream_t*)(IntPtr)Handle), null);
        }

        /// <summary>
        /// Asynchronously waits for the next header of the stream.
        /// </summary>
        /// <param name="ct"></param>
        public async Task ReadHeaderAsync(CancellationToken ct = default)
        {
            // Fails fast, before any native read is queued, when cancellation is already
            // requested.
            if (ct.IsCancellationRequested)
                throw new TaskCanceledException(StringPool.Get(73867));

            var tcs = new TaskCompletionSource<int>();

            // Runs on the native dispatcher thread, so it only tries to set the result and never
            // throws if cancellation won the race.
            void DispatcherThreadCallback(IntPtr data) => tcs.TrySetResult(0);

            ReadHeader(DispatcherThreadCallback, IntPtr.Zero);

            // Registered after the read is queued, so a cancel that fires before the header
            // arrives can call CancelRead on a pending read. If the token is already cancelled by
            // now, the callback runs inline.
            using var registration = ct.Register(() =>
            {
                // Skips the native cancel once the header has already completed the task, so a
                // late cancellation does not cancel a later read.
                if (tcs.Task.IsCompleted == false)
                {
                    tcs.TrySetCanceled();
                    CancelRead();
                }
            });

            // The stream is unparked only after the read is queued and cancellation is wired, so a
            // header that arrives right away still reaches the callback.
            UnparkDataStream();

            // Throws TaskCanceledException when the token completed the task first; native errors
            // surface earlier from ReadHeader or UnparkDataStream.
            await tcs.Task;
        }

        /// <summary>
        /// Asynchronously read a header from the Stream
        /// </summary>
        /// <param name="propagator">Method that is called when the Stream has a new incoming header.</param>
        /// <param name="ctx">Context object</param>
        public unsafe void ReadHeader(Action<IntPtr> propagator, IntPtr ctx = default)
        {
            // The function pointer is taken from a delegate that is kept in a field, so the
            // delegate stays reachable until the native side invokes it.
            var description = new Native.Models.AvxStreamCallback
            {
                handler = (delegate*<void*, void>)(void*)Marshal.GetFunctionPointerForDelegate<Native.Delegates.propagator_on_available_fn>(
                    _propagator = new Native.Delegates.propagator_on_available_fn(data => propagator((IntPtr)data))),
                context = (void*)ctx
            };

            ErrorHelper.CheckError(NativeInstance.Value.avx_stream_read_header((Native.Structures.avx_stream_t*)(IntPtr)Handle, &description), null);
        }

        /// <summary>
        /// Unparks the stream so that it starts processing.
        /// </summary>
        public unsafe void UnparkDataStream()
        {
            ErrorHelper.CheckError(NativeInstance.Value.avx_stream_unpark((Native.Structures.avx_stream_t*)(IntPtr)Handle), null);
        }

        /// <summary>
        /// Asynchronously notify the receiver that the process is shutting down.
        /// </summary>
        public unsafe void NotifyBye()
        {
            ErrorHelper.CheckError(NativeInstance.Value.avx_stream_notify_bye((Native.Structures.avx_stream_t*)(IntPtr)Handle), null);
        }

        /// <summary>
        /// Cancels any in-progress request to read a header.
        /// </summary>
        /// <param name="waitingTime">The maximum time to wait for the cancellation to complete.</param>
        /// <returns>True if all cancellations completed before the specified timeout; otherwise false.</returns>
        public unsafe bool CancelRead(TimeSpan waitingTime)
        {
            // Fractional milliseconds are truncated, for example 1.9 ms waits 1 ms.
            var result = NativeInstance.Value.avx_stream_read_cancel_and_wait((Native.Structures.avx_stream_t*)(IntPtr)Handle, (long)waitingTime.TotalMilliseconds);

            // This result code means the timeout passed before cancellation finished. It maps to
            // false instead of throwing, and any other failure code still throws below.
            if ((int)result == IntegerPool.Get(134))
                return false;

            ErrorHelper.CheckError(result, null);
            return true;
        }

        /// <summary>
        /// Cancels any in-progress request to read a header.
        /// </summary>
        public unsafe void CancelRead()
        {
            ErrorHelper.CheckError(NativeInstance.Value.avx_stream_read_cancel((Native.Structures.avx_stream_t*)(IntPtr)Handle), null);
        }

        /// <summary>
        /// Frees the underlying native stream.
        /// </summary>
        protected override unsafe void FreeNative()
        {
            NativeInstance.Value.avx_stream_free((Native.Structures.avx_stream_t*)(IntPtr)Handle);
        }
    }
}
