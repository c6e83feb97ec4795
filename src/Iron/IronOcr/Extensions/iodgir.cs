/*
 * Builds a container node from one of two source shapes and later writes it to a stream: its
 * children through xrmycy and its own formatting properties through xrmycz. The source-based
 * constructors store context and settings and then call an InitializeFrom overload. That overload
 * copies style, color, size and inherited fields, then turns the source's items into children.
 * Runs of consecutive items that are neither iodggo nor iodggi are packed into one new iodggo.
 * Each group or standalone item is converted through context.ritapw().umqnpy, and the resulting
 * array is appended to children in order. A conversion that throws iodgfj is skipped, so a failing
 * item or group is dropped without stopping the rest.
 */
using System.Collections;
using System.IO;

namespace IronOcr.Extensions {
    internal sealed class iodgir : iodgfe, iodgib, iodgia, iodggd {
        private const int ModeNone = 0;
        private const int ModeAlternate = 2;
        private const int ModeActive = 1;
        private iodgiu textColor;
        private iodgiq textStyle;
        private int size;
        private float metricW;
        private float metricX;
        private float metricY;
        private float metricZ;
        private int primaryValue;
        private int secondaryValue;
        /// <summary>
        /// Converted iodgia nodes in source order; it is created only inside the InitializeFrom
        /// overloads, and the writing and propagation methods index into it.
        /// </summary>
        private ArrayList children;
        /// <summary>
        /// Set only by the bool constructor and reported unchanged by ifxpve.
        /// </summary>
        private readonly bool isMarked;
        private iodgkv context;
        private bool enabled;
        /// <summary>
        /// Set only by the source-based constructors; it supplies the default style, the size and
        /// the flag that xrmycy checks and passes to iodgik children.
        /// </summary>
        private readonly iodgis settings;
        /// <summary>
        /// Assigned only by InitializeFrom(iodgfe) when source.qphdkr passes the threshold; xrmycz
        /// compares it against two values to choose a leading token, and other values write none.
        /// </summary>
        private int mode;

        protected internal iodgir(bool marked) {
            isMarked = marked;
            ojtwof = iodiil.agynah(4);
        }
        /// <summary>
        /// Context and settings must be assigned before InitializeFrom, because both overloads read
        /// them to build style and color and to read size.
        /// </summary>
        protected internal iodgir(iodgkv documentContext, iodgis documentSettings, iodgfe source) {
            context = documentContext;
            settings = documentSettings;
            InitializeFrom(source);
        }
        protected internal iodgir(iodgkv documentContext, iodgis documentSettings, iodgpv source) {
            context = documentContext;
            settings = documentSettings;
            InitializeFrom(source);
        }
        public iodgir() {
            textStyle = new iodgiq();
            ojtwof = iodiil.agynah(4);
        }
        /// <summary>
        /// Passes the text to the base constructor and starts with a fresh default style.
        /// </summary>
        public iodgir(string text) : base(text) {
            textStyle = new iodgiq();
            ojtwof = iodiil.agynah(4);
        }
        public iodgir(iodgfu element) : base(element) {
            textStyle = new iodgiq();
            ojtwof = iodiil.agynah(4);
        }
        /// <summary>
        /// Calls xhomjw on each converted node with a flag derived from iodiil before appending it,
        /// so every child is prepared the same way as it joins the list.
        /// </summary>
        private void AddChildren(iodgia[] items) {
            for(int i = iodiil.agynah(1); i < items.Length; i += iodiil.agynah(0)) {
                items[i].xhomjw(iodiil.agynah(0) != 0);
                children.Add(items[i]);
            }
        }
        private void InitializeFrom(iodgfe source) {
            children = new ArrayList();
            // A null source leaves only a default style taken from settings; color and size keep
            // their default values, and children stays empty.
            if(source == null) {
                textStyle = new iodgiq(context, iodiil.agynah(11), settings.fdtwxm().mjxaho());
                return;
            }
            ojtwnu = source.qphdki;
            // Copies qphdkr and switches mode only when the source value passes the threshold;
            // otherwise mode keeps its current value.
            if(source.qphdkr > iodiil.agynah(0)) {
                ojtwob = source.qphdkr;
                mode = iodiil.agynah(0);
            }
            // A source of this same class hands over its style object to build from, while other
            // sources contribute three separate fields.
            if(source is iodgir) {
                textStyle = new iodgiq(context, iodiil.agynah(11), ((iodgir) source).ifxpuw());
            }
            else {
                textStyle = new iodgiq(context, iodiil.agynah(11), source.rvocss, source.rvocsy, source.rvocst);
            }
            ojtwof = source.qphdkx;
            // A missing source color is replaced by one built from three equal component values,
            // so textColor is non-null after a non-null source.
            if(source.rvocsr == null) {
                textColor = new iodgiu(context, iodiil.agynah(53), iodiil.agynah(53), iodiil.agynah(53));
            }
            else {
                textColor = new iodgiu(context, source.rvocsr);
            }
            // The settings value is cast to int, so any fractional part is dropped.
            size = (int) settings.fdtwxm().mjxahp();
            iodggo group = null;
            // With items A, B (plain), G (an iodggo) and C (plain), A and B go into one new group,
            // which is converted when G arrives. G is converted next, and C starts a second group
            // that is flushed after the loop.
            foreach(iodgfu item in source.qphdkk) {
                try {
                    if(!(item is iodggo) && !(item is iodggi)) {
                        if(group != null) {
                            group.ygnbek(item);
                            continue;
                        }
                        group = new iodggo();
                        group.frpalp = source.qphdkn;
                        group.ygnbek(item);
                        continue;
                    }
                    if(group != null) {
                        AddChildren(context.ritapw().umqnpy(group));
                        group = null;
                    }
                    // An iodggo marked -1 takes the source's qphdkn value, the same value that new
                    // groups receive.
                    if(item is iodggo && ((iodggo) item).frpalp == -1) {
                        ((iodggo) item).frpalp = source.qphdkn;
                    }
                    AddChildren(context.ritapw().umqnpy(item));
                }
                catch(iodgfj) {
                }
            }
            // Flushes a run of plain items that reached the end of the list without a following
            // group item.
            if(group != null) {
                try {
                    AddChildren(context.ritapw().umqnpy(group));
                }
                catch(iodgfj) {
                }
            }
        }
        /// <summary>
        /// Unlike the other overload, this one copies the four metric fields and many inherited
        /// fields straight from the source. It sets ojtwob from iodiil instead of the source and
        /// leaves mode untouched.
        /// </summary>
        private void InitializeFrom(iodgpv source) {
            children = new ArrayList();
            if(source == null) {
                textStyle = new iodgiq(context, iodiil.agynah(11), settings.fdtwxm().mjxaho());
                return;
            }
            size = (int) settings.fdtwxm().mjxahp();
            metricW = source.evdtsw;
            metricZ = source.evdtsz;
            metricY = source.evdtsy;
            metricX = source.evdtsx;
            textStyle = new iodgiq(context, iodiil.agynah(11), source.rvocss, source.rvocsy, source.rvocst);
            ojtwuo = source.rvocss;
            ojtwud = source.rvocst;
            ojtwue = source.rvocsu;
            ojtwuh = source.rvocsx;
            ojtwuf = source.rvocsv;
            ojtwug = source.rvocsw;
            ojtwup = source.rvocsy;
            ojtwuq = source.rvocsz;
            ojtwut = source.rvoctc;
            ojtwur = source.rvocta;
            ojtwus = source.rvoctb;
            ojtwnu = source.evdtse;
            ojtwob = iodiil.agynah(0);
            ojtwof = source.evdttk;
            if(source.rvocsr == null) {
                textColor = new iodgiu(context, iodiil.agynah(53), iodiil.agynah(53), iodiil.agynah(53));
            }
            else {
                textColor = new iodgiu(context, source.rvocsr);
            }
            ArrayList items = source.evdtsg;
            // A null item list skips grouping, but the header, footer and extra parts are still
            // processed.
            if(items != null) {
                iodggo group = null;
                foreach(iodgfu item in items) {
                    try {
                        if(!(item is iodggo) && !(item is iodggi)) {
                            if(group != null) {
                                group.ygnbek(item);
                                continue;
                            }
                            group = new iodggo();
                            group.frpalp = source.evdtso;
                            group.ygnbek(item);
                            continue;
                        }
                        if(group != null) {
                            AddChildren(context.ritapw().umqnpy(group));
                            group = null;
                        }
                        if(item is iodggo && ((iodggo) item).frpalp == -1) {
                            ((iodggo) item).frpalp = source.evdtso;
                        }
                        AddChildren(context.ritapw().umqnpy(item));
                    }
                    catch(iodgfj) {
                    }
                }
                if(group != null) {
                    try {
                        AddChildren(context.ritapw().umqnpy(group));
                    }
                    catch(iodgfj) {
                    }
                }
            }
            // The header and footer are converted after the body items, so they land at the end of
            // children, and each has its own failure guard.
            iodgfx header = source.evdtsp;
            if(header != null) {
                try {
                    AddChildren(context.ritapw().umqnpy(header));
                }
                catch(iodgfj) {
                }
            }
            iodggp footer = source.evdtta;
            if(footer != null) {
                try {
                    AddChildren(context.ritapw().umqnpy(footer));
                }
                catch(iodgfj) {
                }
            }
            // The extra part goes to the inherited ygnbek directly, without conversion through
            // umqnpy.
            iodgpz extra = source.evdttg;
            if(extra != null) {
                ygnbek(extra);
            }
        }
        /// <summary>
        /// Formats the integer as decimal text with ToString and encodes it through iodgfk.bdjutg.
        /// </summary>
        private byte[] ToBytes(int value) {
            return iodgfk.bdjutg(value.ToString());
        }
        /// <summary>
        /// Writes the whole array through Stream.Write, starting at the offset returned by
        /// iodiil.agynah(1).
        /// </summary>
        private static void WriteBytes(Stream stream, byte[] bytes) {
            stream.Write(bytes, iodiil.agynah(1), bytes.Length);
        }
        protected internal iodgiq ifxpuw() {
            return textStyle;
        }
        protected internal int ifxpux() {
            return size;
        }
        protected internal int ifxpuy() {
            return primaryValue;
        }
        protected internal int ifxpuz() {
            return secondaryValue;
        }
        protected internal iodgiu ifxpva() {
            return textColor;
        }
        protected internal void ifxpvc(int value) {
            primaryValue = value;
        }
        protected internal void ifxpvd(int value) {
            secondaryValue = value;
        }
        public bool ifxpve() {
            return isMarked;
        }
        public bool ifxpvf() {
            return enabled;
        }
        /// <summary>
        /// Builds a new iodgiq from the context and the given style instead of keeping the caller's
        /// instance.
        /// </summary>
        public void ifxpvg(iodgiq style) {
            textStyle = new iodgiq(context, iodiil.agynah(11), style);
        }
        /// <summary>
        /// Records the flag and pushes it to each child in list order.
        /// </summary>
        public void xhomjv(bool value) {
            enabled = value;
            for(int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0)) {
                ((iodgia) children[i]).xhomjv(value);
            }
        }
        /// <summary>
        /// Has no effect on this node.
        /// </summary>
        public void xhomjw(bool value) {
        }
        public void xhomjx(iodgkv documentContext) {
            context = documentContext;
        }
        /// <summary>
        /// With no children, writes a fixed opening and closing pair, and adds a middle block only
        /// when the settings flag is on. Otherwise it writes each child in order. The fixed
        /// trailing token is written in both cases.
        /// </summary>
        public void xrmycy(Stream stream) {
            if(children.Count == 0) {
                stream.Write(iodgil.irxjqf, iodiil.agynah(1), iodgil.irxjqf.Length);
                if(settings.fdtwxm().mjxahv()) {
                    stream.Write(iodgiy.gbbegt, iodiil.agynah(1), iodgiy.gbbegt.Length);
                }
                stream.Write(iodgil.irxjpn, iodiil.agynah(1), iodgil.irxjpn.Length);
            }
            else {
                for(int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0)) {
                    iodgia child = (iodgia) children[i];
                    // iodgik children receive the settings flag just before they write themselves.
                    if(child is iodgik) {
                        ((iodgik) child).mnvtro(settings.fdtwxm().mjxahv());
                    }
                    child.xrmycy(stream);
                    // A separator follows only non-iodgik children and is omitted for the position
                    // that the Count comparison treats as last.
                    if(!(child is iodgik) && i < children.Count - iodiil.agynah(0)) {
                        stream.Write(iodgik.irxjqc, iodiil.agynah(1), iodgik.irxjqc.Length);
                    }
                }
            }
            WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 57595)));
        }
        /// <summary>
        /// Writes the properties in a fixed order: mode token, ojtwof token, style, optional color
        /// index, fixed tokens separated by context.ritapz calls, secondaryValue, an optional size
        /// block, and finally primaryValue.
        /// </summary>
        public void xrmycz(Stream stream) {
            if(mode == iodiil.agynah(0)) {
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 58123)));
            }
            else if(mode == iodiil.agynah(11)) {
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 63203)));
            }
            // Cases 0 and 4 share one token; offsets outside the listed cases write nothing here.
            switch(ojtwof - iodiil.agynah(0)) {
            case 5:
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 57504)));
                break;
            case 0:
            case 4:
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 58135)));
                break;
            case 3:
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 62159)));
                break;
            }
            textStyle.xrmycy(stream);
            // The color value returned by pdxngj is written as decimal text after its fixed label.
            if(textColor != null) {
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 63071)));
                WriteBytes(stream, ToBytes(textColor.pdxngj()));
            }
            context.ritapz(stream);
            WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 60775)));
            context.ritapz(stream);
            WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 61760)));
            WriteBytes(stream, ToBytes(secondaryValue));
            context.ritapz(stream);
            // The size block is written only when size exceeds the threshold, and the same
            // quotient of size is written after each of four labels.
            if(size > iodiil.agynah(1)) {
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 58926)));
                WriteBytes(stream, ToBytes(size / iodiil.agynah(11)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 62709)));
                WriteBytes(stream, ToBytes(size / iodiil.agynah(11)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 59102)));
                WriteBytes(stream, ToBytes(size / iodiil.agynah(11)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 63702)));
                WriteBytes(stream, ToBytes(size / iodiil.agynah(11)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 58145)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 62967)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 57415)));
                WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 61108)));
            }
            // primaryValue always comes last, after its fixed label.
            WriteBytes(stream, iodgfk.bdjutg(iodiio.agynar("", 59354)));
            WriteBytes(stream, ToBytes(primaryValue));
        }
    }
}
