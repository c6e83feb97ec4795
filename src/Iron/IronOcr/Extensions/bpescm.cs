/*
 * Holds seven boolean switches and three string lists as plain get/set properties with no
 * validation. The constructor sets every switch from bpeusp.vskuhm, using argument 0 for three of
 * them and argument 2 for four. It gives each list a new empty instance, so a fresh object never
 * has null lists, though a caller can still assign null through the setters.
 */
namespace IronOcr.Extensions
{
    using System.Collections.Generic;

    internal sealed class bpescm
    {
        private bool flag1 = default(bool);
        private bool flag2 = default(bool);
        private bool flag3 = default(bool);
        /// <summary>
        /// list1, list2 and list3 back yxelxm, yxelxq and yxelxs; the field order does not follow
        /// the property order.
        /// </summary>
        private List<string> list1 = default(List<string>);
        private bool flag4 = default(bool);
        private bool flag5 = default(bool);
        private bool flag6 = default(bool);
        private List<string> list2 = default(List<string>);
        private bool flag7 = default(bool);
        private List<string> list3 = default(List<string>);

        public bool yxelxj
        {
            get => this.flag1;
            set => this.flag1 = value;
        }

        public bool yxelxk
        {
            get => this.flag2;
            set => this.flag2 = value;
        }

        public bool yxelxl
        {
            get => this.flag3;
            set => this.flag3 = value;
        }

        public List<string> yxelxm
        {
            get => this.list1;
            set => this.list1 = value;
        }

        public bool yxelxn
        {
            get => this.flag4;
            set => this.flag4 = value;
        }

        public bool yxelxo
        {
            get => this.flag5;
            set => this.flag5 = value;
        }

        public bool yxelxp
        {
            get => this.flag6;
            set => this.flag6 = value;
        }

        public List<string> yxelxq
        {
            get => this.list2;
            set => this.list2 = value;
        }

        public bool yxelxr
        {
            get => this.flag7;
            set => this.flag7 = value;
        }

        public List<string> yxelxs
        {
            get => this.list3;
            set => this.list3 = value;
        }

        public bpescm()
        {
            // yxelxj, yxelxn and yxelxk take argument 0, while yxelxl, yxelxr, yxelxo and yxelxp
            // take argument 2, so the two groups need not start equal.
            this.yxelxj = bpeusp.vskuhm(0) != 0;
            this.yxelxl = bpeusp.vskuhm(2) != 0;
            this.yxelxn = bpeusp.vskuhm(0) != 0;
            this.yxelxk = bpeusp.vskuhm(0) != 0;
            this.yxelxr = bpeusp.vskuhm(2) != 0;
            this.yxelxo = bpeusp.vskuhm(2) != 0;
            this.yxelxp = bpeusp.vskuhm(2) != 0;
            // Every list starts empty, so callers can add to it without a null check unless it was
            // replaced.
            this.yxelxm = new List<string>();
            this.yxelxs = new List<string>();
            this.yxelxq = new List<string>();
        }
    }
}
