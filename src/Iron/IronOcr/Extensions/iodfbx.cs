/*
 * Builds a fixed tree of iodewc values once, when the type is first used. A root value is created
 * from an agynar result. Every other field comes from calling bqvwof on an already assigned field
 * with another agynar result, so each value is derived from its parent in the tree.
 */
namespace IronOcr.Extensions {
    internal abstract class iodfbx {

        public static readonly iodewc tvvnnl;

        public static readonly iodewc tvvnnm;

        public static readonly iodewc tvvnnn;

        public static readonly iodewc tvvnno;

        public static readonly iodewc tvvnnp;

        public static readonly iodewc tvvnnq;

        public static readonly iodewc tvvnnr;

        public static readonly iodewc tvvnns;

        public static readonly iodewc tvvnnt;

        public static readonly iodewc tvvnnu;

        public static readonly iodewc tvvnnv;

        public static readonly iodewc tvvnnw;

        public static readonly iodewc tvvnnx;

        public static readonly iodewc tvvnny;

        public static readonly iodewc tvvnnz;

        public static readonly iodewc tvvnoa;

        public static readonly iodewc tvvnob;

        public static readonly iodewc tvvnoc;

        public static readonly iodewc tvvnod;

        public static readonly iodewc tvvnoe;

        protected iodfbx() {
        }

        /// <summary>
        /// Order matters here. Each bqvwof call reads a field assigned on an earlier line, so
        /// moving a line above its parent would make it read a field that still holds null.
        /// </summary>
        static iodfbx() {
            tvvnnl = new iodewc(iodiio.agynar("", 61566));
            // Second level of the tree. All later fields descend from tvvnnm, either directly or
            // through tvvnnv, tvvnny or tvvnoa.
            tvvnnm = tvvnnl.bqvwof(iodiio.agynar("", 59938));
            tvvnnn = tvvnnm.bqvwof(iodiio.agynar("", 63114));
            tvvnno = tvvnnm.bqvwof(iodiio.agynar("", 58351));
            tvvnnp = tvvnnm.bqvwof(iodiio.agynar("", 58419));
            tvvnnq = tvvnnm.bqvwof(iodiio.agynar("", 62109));
            tvvnnr = tvvnnm.bqvwof(iodiio.agynar("", 58012));
            tvvnns = tvvnnm.bqvwof(iodiio.agynar("", 60165));
            tvvnnt = tvvnnm.bqvwof(iodiio.agynar("", 61227));
            tvvnnu = tvvnnm.bqvwof(iodiio.agynar("", 59788));
            tvvnnv = tvvnnm.bqvwof(iodiio.agynar("", 58931));
            // The argument 59938 is also used for tvvnnm, tvvnnz and tvvnob, and 58701 is also
            // used for tvvnoc. These fields differ only in the parent that bqvwof is called on.
            tvvnnw = tvvnnv.bqvwof(iodiio.agynar("", 59938));
            tvvnnx = tvvnnv.bqvwof(iodiio.agynar("", 58701));
            tvvnny = tvvnnm.bqvwof(iodiio.agynar("", 59087));
            tvvnnz = tvvnny.bqvwof(iodiio.agynar("", 59938));
            tvvnoa = tvvnnm.bqvwof(iodiio.agynar("", 60297));
            tvvnob = tvvnoa.bqvwof(iodiio.agynar("", 59938));
            tvvnoc = tvvnoa.bqvwof(iodiio.agynar("", 58701));
            tvvnod = tvvnoa.bqvwof(iodiio.agynar("", 61251));
            tvvnoe = tvvnnm.bqvwof(iodiio.agynar("", 63278));
        }
    }
}
