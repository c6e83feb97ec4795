/*
 * Holds a fixed set of descriptive values: identifier, name, description, label, category, a
 * timestamp and a boolean flag. The constructor sets all of them, and read-only properties expose
 * them. A single shared Empty instance, built by the static constructor, carries nulls and
 * DateTime.MinValue. ToString combines most of these values with text pieces into one formatted
 * line.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal class InfoRecord
    {
        internal static readonly InfoRecord emptyRecord;

        private readonly string identifier;

        private readonly string name;

        private readonly string description;

        private readonly DateTime timestamp;

        private readonly string category;

        private readonly string label;

        private readonly bool flag;

        /// <summary>
        /// Parameter order differs from the property order: name, description, label, category,
        /// then identifier, timestamp and flag. Callers must match it exactly, because five of the
        /// arguments are strings and a swap still compiles.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public InfoRecord(string name, string description, string label, string category, string identifier, DateTime timestamp, bool flag)
        {
            this.name = name;
            this.description = description;
            this.label = label;
            this.category = category;
            this.timestamp = timestamp;
            this.identifier = identifier;
            this.flag = flag;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        public static InfoRecord Empty
        {
            get
            {
                return emptyRecord;
            }
        }

        /// <summary>
        /// Each value is preceded by a text piece, and slots are picked by computed indexes rather
        /// than in source order, so each value's place in the format depends on rdlfrk.ifhtmb.
        /// Identifier is left out. Any slot left unfilled stays null, which string.Format renders
        /// as empty text.
        /// </summary>
        public override string ToString()
        {
            string format = rdlfrj.ifhtly(2782);
            object[] args = new object[rdlfrk.ifhtmb(48)];
            args[rdlfrk.ifhtmb(1)] = rdlfrj.ifhtly(2717);
            args[rdlfrk.ifhtmb(0)] = Flag;
            args[rdlfrk.ifhtmb(7)] = rdlfrj.ifhtly(2715);
            args[rdlfrk.ifhtmb(12)] = Name;
            args[rdlfrk.ifhtmb(9)] = rdlfrj.ifhtly(2697);
            args[rdlfrk.ifhtmb(6)] = Description;
            args[rdlfrk.ifhtmb(2)] = rdlfrj.ifhtly(2868);
            args[rdlfrk.ifhtmb(14)] = Label;
            args[rdlfrk.ifhtmb(3)] = rdlfrj.ifhtly(2819);
            args[rdlfrk.ifhtmb(46)] = Category;
            args[rdlfrk.ifhtmb(32)] = rdlfrj.ifhtly(3059);
            args[rdlfrk.ifhtmb(47)] = Timestamp;
            return string.Format(format, args);
        }

        public string Identifier
        {
            get
            {
                return identifier;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        public DateTime Timestamp
        {
            get
            {
                return timestamp;
            }
        }

        public string Category
        {
            get
            {
                return category;
            }
        }

        public string Label
        {
            get
            {
                return label;
            }
        }

        public bool Flag
        {
            get
            {
                return flag;
            }
        }

        static InfoRecord()
        {
            // Runs once before Empty is first read, so every caller gets the same instance; its
            // flag comes from rdlfrk.ifhtmb(1).
            InfoRecord.emptyRecord = new InfoRecord(null, null, null, null, null, DateTime.MinValue, rdlfrk.ifhtmb(1) != 0);
        }
    }
}
