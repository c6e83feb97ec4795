/*
 * Groups six values: three sub-objects of types iodcol, iodcom and iodcon, a string, an iodcrh
 * reference and a bool, each exposed through a plain get/set property over its own backing field.
 */
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
    internal sealed class iodcoo
    {
        private iodcol primary;
        public iodcol yijmil
        {
            get { return this.primary; }
            set { this.primary = value; }
        }
        private iodcom secondary;
        public iodcom yijmim
        {
            get { return this.secondary; }
            set { this.secondary = value; }
        }
        private iodcon tertiary;
        public iodcon yijmin
        {
            get { return this.tertiary; }
            set { this.tertiary = value; }
        }
        private string label;
        public string yijmio
        {
            get { return this.label; }
            set { this.label = value; }
        }
        private iodcrh reference;
        public iodcrh yijmip
        {
            get { return this.reference; }
            set { this.reference = value; }
        }
        private bool enabled;
        public bool yijmiq
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Creates the three sub-objects so a fresh instance does not start with them null; the
        /// string and the iodcrh reference start null and the bool false, and any setter can later
        /// replace or null its value.
        /// </summary>
        public iodcoo()
        {
            this.yijmil = new iodcol();
            this.yijmim = new iodcom();
            this.yijmin = new iodcon();
        }
    }
}
