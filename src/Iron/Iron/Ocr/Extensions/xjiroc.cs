/*
 * Holds a named xjirdg object whose name comes from the constructor, while four other string
 * properties start from values produced by xjirwl.pdciqh and can be reassigned afterwards. The
 * assembly property reports the assembly that defines this class.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{

    internal class xjiroc : xjirdg
    {
        private string _Name = string.Empty;
        public Assembly mdaltv
        {
            get
            {
                return typeof(xjiroc).Assembly;
            }
        }
        public DateTime mdaltw
        {
            // Nothing is stored here, so each read returns the current UTC time and two reads can
            // differ.
            get
            {
                return DateTime.UtcNow;
            }
        }
        public string mdaltx { get { return _Name; } set { _Name = value; } }
        public string mdalty { get => _IdString; set => _IdString = value; }
        public string mdaltz { get => _Version; set => _Version = value; }
        public string mdalua { get => _Role; set => _Role = value; }
        public string mdalub { get => _CreatedBy; set => _CreatedBy = value; }

        private string _IdString = xjirwl.pdciqh(35716);
        private string _Version = xjirwl.pdciqh(35619);
        private string _Role = xjirwl.pdciqh(35640);
        private string _CreatedBy = xjirwl.pdciqh(34995);

        public xjiroc(string name)
        {
            this.mdaltx = name;
        }


    }
}
