/*
 * Groups the state that goes with a tlpyzc tracker: the tracker itself, the last exception stored
 * through a write-only setter, and three dictionaries of AnalyticsSession keyed by AnalyticsKey.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AnalyticsTrackerState
    {
        private tlpyzc tracker;
        private Exception lastError;
        /// <summary>
        /// The three dictionaries are created once and exposed only through getters, so callers
        /// change their contents in place but cannot replace them. Lookups use AnalyticsKey's
        /// IEquatable equality, so a key matches only when both category and name match ordinally.
        /// Dictionary is not synchronized, so concurrent use needs external locking.
        /// </summary>
        private readonly Dictionary<AnalyticsKey, AnalyticsSession> sessions;
        private readonly Dictionary<AnalyticsKey, AnalyticsSession> timings;
        private readonly Dictionary<AnalyticsKey, AnalyticsSession> counts;

        public tlpyzc Tracker
        {
            get
            {
                return this.tracker;
            }
            set
            {
                this.tracker = value;
            }
        }

        public Exception LastError
        {
            set
            {
                this.lastError = value;
            }
        }

        public Dictionary<AnalyticsKey, AnalyticsSession> Sessions
        {
            get
            {
                return this.sessions;
            }
        }

        public Dictionary<AnalyticsKey, AnalyticsSession> Timings
        {
            get
            {
                return this.timings;
            }
        }

        public Dictionary<AnalyticsKey, AnalyticsSession> Counts
        {
            get
            {
                return this.counts;
            }
        }

        public AnalyticsTrackerState()
        {
            this.sessions = new Dictionary<AnalyticsKey, AnalyticsSession>();
            this.counts = new Dictionary<AnalyticsKey, AnalyticsSession>();
            this.timings = new Dictionary<AnalyticsKey, AnalyticsSession>();
        }
    }
}
