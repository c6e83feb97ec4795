/*
 * Two sealed property bags, one for an API error and one for an OCR processing result; neither
 * type holds logic, so the code that fills and reads them decides what each value means.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class ApiError
    {
        public int ErrorCode { get; set; }

        public string HttpStatusCode { get; set; }

        public bool IsRetryable { get; set; }

        public int ErrorNumber { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorDetails { get; set; }

        public string ErrorId { get; set; }

        /// <summary>
        /// This and the next two properties are nullable, so an unset value stays distinct from
        /// zero.
        /// </summary>
        public Nullable<long> MinWaitMs { get; set; }

        public Nullable<int> MinWaitType { get; set; }

        public Nullable<long> MaxPageCount { get; set; }
    }

    internal sealed class OcrProcessResult
    {
        public int StatusCode { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Any use of this property raises an obsolete warning that points callers to the dedicated
        /// parsed fields.
        /// </summary>
        [Obsolete("use dedicated already parsed fields")]
        public int[] RawValues { get; set; }

        public bool IsErrored { get; set; }

        public int ResultCount { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorDetails { get; set; }

        public string FileExtension { get; set; }

        public long ProcessingTimeInMilliseconds { get; set; }

        public int ExitCode { get; set; }

        public long PageCount { get; set; }
    }
}
