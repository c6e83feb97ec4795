/*
 * Builds an exception report as a tree of iodcqg nodes and can encrypt its body. The iodcok
 * constructor checks its arguments and creates a cipher provider when the yijmio option is
 * non-empty; ygihfx then fills a fresh report with properties, the exception, environment data
 * from iodcoj and details from iodcoc, wraps it in an envelope node, and swaps the envelope in as
 * the report. iodcoj writes settings and then runs the collectors its iodcom flags enable, all
 * against one child node, before attaching that node to its base report. iodcol, iodcom and iodcon
 * only hold flags and lists whose constructors set the defaults.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Gathers environment data into a child node of the report passed to the base constructor,
    /// with each part switched on by a flag in iodcom.
    /// </summary>
    internal sealed class iodcoj : iodcnz
    {
        /// <summary>
        /// May be null, in which case yowfuf adds nothing at all to the report.
        /// </summary>
        private iodcom options;

        /// <summary>
        /// Refreshed at the start of each yowfuf run; a null value makes AddSettings skip its
        /// entries.
        /// </summary>
        private iodcnd settings;

        public iodcoj(iodcqg report, iodcom options)
            : base(report)
        {
            this.options = options;
        }

        /// <summary>
        /// Steps run in a fixed order: settings first, then collectors in the order of the flag
        /// checks below, which is not the order the flags are declared in iodcom.
        /// </summary>
        public override void yowfuf()
        {
            if (options == null)
            {
                return;
            }

            // One child node is shared by the settings step and every collector, so all their
            // entries land together under a single key.
            iodcqg a = new iodcqg();

            // The as cast yields null when the lookup returns an object of another type, and
            // AddSettings then writes nothing.
            settings = iodcnh.ugvlvc.xkpdtw(typeof(iodcnd)) as iodcnd;
            AddSettings(a);

            List<iodcnz> collectors = new List<iodcnz>();
            if (options.vorvez)
            {
                collectors.Add(new iodcof(a));
            }
            if (options.vorvew)
            {
                collectors.Add(new iodcoh(a));
            }
            if (options.vorvex)
            {
                collectors.Add(new iodcoi(a));
            }
            if (options.vorvey)
            {
                collectors.Add(new iodcoa(a));
            }
            if (options.vorvfa)
            {
                collectors.Add(new iodcob(a));
            }
            if (options.vorvfb)
            {
                collectors.Add(new iodcog(a));
            }

            // A collector that throws has its exception passed to isntqo, and the loop goes on, so
            // one failure does not stop the collectors after it.
            foreach (iodcnz collector in collectors)
            {
                try
                {
                    collector.yowfuf();
                }
                catch (Exception e)
                {
                    isntqo(e);
                }
            }

            // The child node is attached to the base report only after every collector has run,
            // including when some of them threw.
            isntqn(a);
            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 61463), iodiil.agynah(929)), a);
        }

        /// <summary>
        /// Writes five values from settings into target; returns without writing when vorvev is
        /// false or no settings object was found.
        /// </summary>
        private void AddSettings(iodcqg target)
        {
            if (!options.vorvev)
            {
                return;
            }
            if (settings == null)
            {
                return;
            }
            // A failure part way through keeps the entries already written and skips the remaining
            // ones.
            try
            {
                target.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 57888), iodiil.agynah(930)), settings.qvrwok);
                target.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 59890), iodiil.agynah(931)), settings.qvrwom);
                target.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 62518), iodiil.agynah(932)), settings.qvrwol);
                target.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 61391), iodiil.agynah(933)), settings.qvrwoz);
                target.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 61376), iodiil.agynah(934)), settings.qvrwoy);
            }
            catch (Exception a)
            {
                isntqo(a);
            }
        }
    }

    /// <summary>
    /// Exception report whose text form, ytksoe, is rendered from the node tree that ygihfx builds.
    /// </summary>
    internal sealed class iodcok : iodcoy
    {
        private iodcoo options;

        private iodcpb cipherProvider;

        /// <summary>
        /// Never null after construction, because the constructor rejects a null exception.
        /// </summary>
        private Exception exception;

        /// <summary>
        /// Null until ygihfx runs; after that it holds the envelope, not the inner report the
        /// sections were written to.
        /// </summary>
        private iodcqg report;

        /// <summary>
        /// Caches the rendered report so repeated reads of ytksoe do not call ToString again;
        /// ygihfx clears it so the next read renders the new tree.
        /// </summary>
        private string reportText;

        public Exception owaqfx
        {
            get
            {
                return exception;
            }
        }

        public override string ytksoe
        {
            get
            {
                // ygihfx must run before the first read, since report is still null until then.
                if (reportText == null)
                {
                    reportText = report.ToString();
                }
                return reportText;
            }
        }

        internal iodcqg owaqfy
        {
            get
            {
                return report;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null exception or null options; encryption is set up
        /// only when yijmio is a non-empty string.
        /// </summary>
        public iodcok(Exception exception, iodcoo options)
            : base(ioddbf.ucsqxp(iodiio.agynar("", 61251), iodiil.agynah(935)))
        {
            if (exception == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 58047), iodiil.agynah(936)));
            }
            if (options == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60086), iodiil.agynah(937)));
            }
            this.exception = exception;
            this.options = options;
            if (!string.IsNullOrEmpty(options.yijmio))
            {
                cipherProvider = new iodcpd(options.yijmio);
            }
        }

        /// <summary>
        /// Each Add step catches its own exceptions, so a failure in one section leaves the rest of
        /// the report intact.
        /// </summary>
        public override void ygihfx()
        {
            report = new iodcqg();
            report.jxynsk = options.yijmiq;
            AddProperties();
            AddException();
            AddEnvironment();
            AddDetails();

            iodcqg envelope = CreateEnvelope();
            reportText = null;
            // The inner report becomes the value of a single payload entry inside the envelope.
            iodcqe payload = new iodcqe(ioddbf.ucsqxp(iodiio.agynar("", 61573), iodiil.agynah(938)), report);

            // Encryption happens only when a provider exists and xrvgve returns a cipher; if
            // xrvgve returns null, the payload stays as the plain node.
            if (cipherProvider != null)
            {
                iodcoz cipher = cipherProvider.xrvgve();
                if (cipher != null)
                {
                    // The flag is cleared before the payload is turned into a string, so the text
                    // that wepldl receives is rendered with jxynsk off.
                    report.jxynsk = false;
                    payload.ffhext = cipher.wepldl(payload.ffhext.ToString());
                }
            }

            envelope.Add(payload);
            // From here owaqfy returns the envelope, so running ygihfx again starts from a fresh
            // report instead of adding to the old one.
            report = envelope;
        }

        /// <summary>
        /// Builds the top node with four entries: a fixed name and value pair, oaafnq, wqgkpr or
        /// the current UTC time when wqgkpr is null, and whether yijmio is non-empty.
        /// </summary>
        private iodcqg CreateEnvelope()
        {
            iodcqg b = new iodcqg
            {
                jxynsk = options.yijmiq
            };
            b.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 62599), iodiil.agynah(939)), ioddbf.ucsqxp(iodiio.agynar("", 60250), iodiil.agynah(940)));
            b.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 59068), iodiil.agynah(941)), iodcoy.oaafnq);
            b.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 62264), iodiil.agynah(942)), wqgkpr ?? DateTime.UtcNow);
            // This value reflects only the option, so it is true even when xrvgve returned no
            // cipher and the payload went out unencrypted.
            b.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 58085), iodiil.agynah(943)), !string.IsNullOrEmpty(options.yijmio));
            return b;
        }

        /// <summary>
        /// Any failure while reading or writing wqgkpp is dropped by the empty catch, and the
        /// report simply lacks that entry.
        /// </summary>
        private void AddProperties()
        {
            try
            {
                owaqfy.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 58268), iodiil.agynah(675)), wqgkpp);
            }
            catch
            {
            }
        }

        private void AddException()
        {
            Exception a = owaqfx;
            // The constructor already rejects a null exception, so this return only matters if
            // owaqfx could yield null.
            if (a == null)
            {
                return;
            }
            try
            {
                iodcqg b = iodcql.csihgi(a, true, true);
                owaqfy.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 59675), iodiil.agynah(944)), b);
            }
            catch
            {
            }
        }

        private void AddEnvironment()
        {
            try
            {
                // options.yijmim may be null, in which case iodcoj returns without writing
                // anything.
                new iodcoj(owaqfy, options.yijmim).yowfuf();
            }
            catch
            {
            }
        }

        private void AddDetails()
        {
            try
            {
                // Runs iodcoc with the yijmil options against the same inner report; its failures
                // are also dropped.
                new iodcoc(owaqfy, options.yijmil).yowfuf();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Holds seven flags and three string lists with no logic of its own.
    /// </summary>
    internal sealed class iodcol
    {
        private bool firstOption;

        private bool secondOption;

        private bool thirdOption;

        private List<string> firstList;

        private bool fourthOption;

        private bool fifthOption;

        private bool sixthOption;

        private List<string> secondList;

        private bool seventhOption;

        private List<string> thirdList;

        public bool oaosup
        {
            get
            {
                return firstOption;
            }
            set
            {
                firstOption = value;
            }
        }

        public bool oaosuq
        {
            get
            {
                return secondOption;
            }
            set
            {
                secondOption = value;
            }
        }

        public bool oaosur
        {
            get
            {
                return thirdOption;
            }
            set
            {
                thirdOption = value;
            }
        }

        public List<string> oaosus
        {
            get
            {
                return firstList;
            }
            set
            {
                firstList = value;
            }
        }

        public bool oaosut
        {
            get
            {
                return fourthOption;
            }
            set
            {
                fourthOption = value;
            }
        }

        public bool oaosuu
        {
            get
            {
                return fifthOption;
            }
            set
            {
                fifthOption = value;
            }
        }

        public bool oaosuv
        {
            get
            {
                return sixthOption;
            }
            set
            {
                sixthOption = value;
            }
        }

        public List<string> oaosuw
        {
            get
            {
                return secondList;
            }
            set
            {
                secondList = value;
            }
        }

        public bool oaosux
        {
            get
            {
                return seventhOption;
            }
            set
            {
                seventhOption = value;
            }
        }

        public List<string> oaosuy
        {
            get
            {
                return thirdList;
            }
            set
            {
                thirdList = value;
            }
        }

        /// <summary>
        /// Defaults: oaosup, oaosuq and oaosut are true, the other four flags are false, and every
        /// list starts empty rather than null.
        /// </summary>
        public iodcol()
        {
            oaosup = true;
            oaosut = true;
            oaosus = new List<string>();
            oaosuq = true;
            oaosur = false;
            oaosuw = new List<string>();
            oaosux = false;
            oaosuu = false;
            oaosuy = new List<string>();
            oaosuv = false;
        }
    }

    /// <summary>
    /// Each flag gates one step of iodcoj.yowfuf: vorvev gates the settings entries and each of the
    /// other six adds one collector.
    /// </summary>
    internal sealed class iodcom
    {
        private bool settingsEnabled;

        private bool secondCollectorEnabled;

        private bool thirdCollectorEnabled;

        private bool fourthCollectorEnabled;

        private bool firstCollectorEnabled;

        private bool fifthCollectorEnabled;

        private bool sixthCollectorEnabled;

        public bool vorvev
        {
            get
            {
                return settingsEnabled;
            }
            set
            {
                settingsEnabled = value;
            }
        }

        public bool vorvew
        {
            get
            {
                return secondCollectorEnabled;
            }
            set
            {
                secondCollectorEnabled = value;
            }
        }

        public bool vorvex
        {
            get
            {
                return thirdCollectorEnabled;
            }
            set
            {
                thirdCollectorEnabled = value;
            }
        }

        public bool vorvey
        {
            get
            {
                return fourthCollectorEnabled;
            }
            set
            {
                fourthCollectorEnabled = value;
            }
        }

        public bool vorvez
        {
            get
            {
                return firstCollectorEnabled;
            }
            set
            {
                firstCollectorEnabled = value;
            }
        }

        public bool vorvfa
        {
            get
            {
                return fifthCollectorEnabled;
            }
            set
            {
                fifthCollectorEnabled = value;
            }
        }

        public bool vorvfb
        {
            get
            {
                return sixthCollectorEnabled;
            }
            set
            {
                sixthCollectorEnabled = value;
            }
        }

        /// <summary>
        /// Every flag defaults to true, so a new instance turns on settings and all six collectors.
        /// </summary>
        public iodcom()
        {
            vorvev = true;
            vorvfb = true;
            vorvey = true;
            vorvez = true;
            vorvex = true;
            vorvew = true;
            vorvfa = true;
        }
    }

    /// <summary>
    /// Holds two flags with no logic of its own, both true by default.
    /// </summary>
    internal sealed class iodcon
    {
        private bool firstOption;

        private bool secondOption;

        public bool qoukuw
        {
            get
            {
                return firstOption;
            }
            set
            {
                firstOption = value;
            }
        }

        public bool qoukux
        {
            get
            {
                return secondOption;
            }
            set
            {
                secondOption = value;
            }
        }

        public iodcon()
        {
            qoukuw = true;
            qoukux = true;
        }
    }
}
