/*
 * Event data pairing an iodcoy with an Exception, both fixed at construction and exposed
 * read-only.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class iodcnt : EventArgs
    {
        public iodcoy plbkqj
        {
            get
            {
                return this.tracker;
            }
        }

        public Exception plbkqk
        {
            get
            {
                return this.exception;
            }
        }

        /// <summary>
        /// Neither argument is checked, so either property can return null.
        /// </summary>
        public iodcnt(iodcoy tracker, Exception exception)
        {
            this.tracker = tracker;
            this.exception = exception;
        }

        private readonly iodcoy tracker;

        private readonly Exception exception;
    }
}
