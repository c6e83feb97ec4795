/*
 * Tracks how many times an item with a name and category has been recorded, and the time span
 * between its first and latest recordings. Record stamps startedAt on the first call and moves
 * endedAt on each later call, so Duration stays null until a second call.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AnalyticsSession
    {
        private DateTime startedAt;
        private DateTime? endedAt;
        private string name;
        private string category;
        private int count;

        public DateTime StartedAt
        {
            get
            {
                return startedAt;
            }
        }

        public DateTime? EndedAt
        {
            get
            {
                return endedAt;
            }
        }

        /// <summary>
        /// Example: a first Record at 10:00:00 and a third at 10:00:05 give five seconds, because
        /// the second call's endedAt is overwritten by the third.
        /// </summary>
        public TimeSpan? Duration
        {
            get
            {
                if (!endedAt.HasValue)
                {
                    return new TimeSpan?();
                }
                return new TimeSpan?(endedAt.Value - startedAt);
            }
        }

        public string Name
        {
            set
            {
                name = value;
            }
        }

        public string Category
        {
            get
            {
                return category;
            }

            set
            {
                category = value;
            }
        }

        /// <summary>
        /// Record branches on Count. Setting Count back to 0 makes the next Record restart
        /// startedAt, while endedAt keeps its old value and Duration can then be negative.
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }

            set
            {
                count = value;
            }
        }

        public AnalyticsSession(string name, string category)
        {
            if (name == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("hThMWE4_J>CU#eTYO^DU0DiGLONaGB|HU/LX&V+N x&\\}W<XMD\\TWTRDZNCaCT", 63000), tlqbmv.cxgscu(676)));
            if (category == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("+p& z@L.z (AH!#$", 58120), tlqbmv.cxgscu(677)));
            Name = name;
            Category = category;
        }

        /// <summary>
        /// Until the first call, StartedAt returns default(DateTime). Times come from
        /// DateTime.UtcNow, so they are not affected by local time-zone changes.
        /// </summary>
        public void Record()
        {
            if (Count == 0)
            {
                startedAt = DateTime.UtcNow;
            }
            else
            {
                endedAt = new DateTime?(DateTime.UtcNow);
            }

            Count = Count + 1;
        }
    }
}
