/*
 * Carries three boolean flags and a list of string entries, with every flag starting false and the
 * list starting empty.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AnalyticsOptions
    {
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        /// <summary>
        /// The constructor starts Entries as an empty list, not null, but the setter accepts any
        /// replacement, including null.
        /// </summary>
        private List<string> entries;

        public bool FirstFlag
        {
            get
            {
                return this.firstFlag;
            }

            set
            {
                this.firstFlag = value;
            }
        }

        public bool SecondFlag
        {
            get
            {
                return this.secondFlag;
            }

            set
            {
                this.secondFlag = value;
            }
        }

        public bool ThirdFlag
        {
            get
            {
                return this.thirdFlag;
            }

            set
            {
                this.thirdFlag = value;
            }
        }

        public List<string> Entries
        {
            get
            {
                return this.entries;
            }

            set
            {
                this.entries = value;
            }
        }

        /// <summary>
        /// Each instance gets its own new list, so two separately constructed options objects do
        /// not share Entries unless a caller assigns the same list to both.
        /// </summary>
        public AnalyticsOptions()
        {
            this.FirstFlag = false;
            this.Entries = new List<string>();
            this.ThirdFlag = false;
            this.SecondFlag = false;
        }
    }
}
