/*
 * Snapshots assembly metadata from another xjirdg. The constructor reads the source's values once
 * into readonly fields, and the properties return them from then on.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class xjirob : xjirdg
    {
        private readonly Assembly assembly;
        private readonly DateTime buildDate;
        private readonly string fixedName = xjirwl.pdciqh(35801);
        private readonly string name;
        private readonly string version;
        private readonly string title;
        private readonly string company;
        private readonly string product;

        public Assembly mdaltv => this.assembly;
        public DateTime mdaltw => this.buildDate;
        /// <summary>
        /// This returns a fixed xjirwl string whatever the source held.
        /// </summary>
        public string mdaltx => this.fixedName;
        public string lfxlwu => this.name;
        public string mdalty => this.version;
        public string mdaltz => this.title;
        public string mdalua => this.company;
        public string mdalub => this.product;

        public xjirob(xjirdg asObj)
        {
            this.assembly = asObj.mdaltv;
            this.buildDate = asObj.mdaltw;
            // The source's mdaltx value lands in name, so lfxlwu returns it, not mdaltx.
            this.name = asObj.mdaltx;
            this.version = asObj.mdalty;
            this.title = asObj.mdaltz;
            this.company = asObj.mdalua;
            this.product = asObj.mdalub;
        }
    }
}
