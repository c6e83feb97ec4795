/*
 * A Task<OcrResult> subtype whose Cancel method signals an attached CancellationTokenSource and a
 * shared cancellation flag. Only the internal constructor attaches these. The public constructors
 * pass straight through to Task<OcrResult> and leave both fields null.
 */
using System.Threading;
using System.Threading.Tasks;

namespace IronOcr
{
    public class OcrReadTask : Task<OcrResult>
    {
        /// <summary>
        /// Request cancellation for queued OCR work that has not started yet.
        /// Callers should continue awaiting this task so cancellation is observed consistently.
        /// </summary>
        public void Cancel()
        {
            // Cancels the token source first, then sets the flag; the flag's setter returns early
            // once set, so a second Cancel call leaves it unchanged.
            cancellationSource?.Cancel();
            // Source and state are null when a public constructor was used. In that case nothing
            // is cancelled here.
            cancellationState?.bktffd();
        }

        readonly CancellationTokenSource cancellationSource = null;
        readonly Iron.Ocr.Extensions.vjrtgd cancellationState = null;
        /// <summary>
        /// The source's token goes to the base Task, so cancelling before the task starts leaves it
        /// Canceled without running the function. A null source throws NullReferenceException while
        /// the token is read. An already-cancelled source makes the constructor throw
        /// OperationCanceledException before the state is stored.
        /// </summary>
        internal OcrReadTask(System.Func<OcrResult> function, CancellationTokenSource source, Iron.Ocr.Extensions.vjrtgd state) : base(function, source.Token)
        {
            cancellationSource = source;
            cancellationSource.Token.ThrowIfCancellationRequested();
            cancellationState = state;
        }

        public OcrReadTask(System.Func<OcrResult> function) : base(function)
        {
        }

        public OcrReadTask(System.Func<OcrResult> function, CancellationToken cancellationToken) : base(function, cancellationToken)
        {
        }

        public OcrReadTask(System.Func<OcrResult> function, CancellationToken cancellationToken, TaskCreationOptions creationOptions) : base(function, cancellationToken, creationOptions)
        {
        }

        public OcrReadTask(System.Func<OcrResult> function, TaskCreationOptions creationOptions) : base(function, creationOptions)
        {
        }

        public OcrReadTask(System.Func<object, OcrResult> function, object state) : base(function, state)
        {
        }

        public OcrReadTask(System.Func<object, OcrResult> function, object state, CancellationToken cancellationToken) : base(function, state, cancellationToken)
        {
        }

        public OcrReadTask(System.Func<object, OcrResult> function, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions) : base(function, state, cancellationToken, creationOptions)
        {
        }

        public OcrReadTask(System.Func<object, OcrResult> function, object state, TaskCreationOptions creationOptions) : base(function, state, creationOptions)
        {
        }
    }
}
