namespace IronOcr.Extensions
{
    using System;
    using System.Diagnostics;
    using IronOcr.Logging;

    /// <summary>
    /// Class iodcny.
    /// </summary>
    internal sealed class iodcny : iodcnz
    {
        /// <summary>
        /// The source
        /// </summary>
        private iodcol source;

        /// <summary>
        /// Initializes a new instance of the <see cref="iodcny"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        public iodcny(iodcqg message, iodcol source) : base(message)
        {
            this.source = source;
        }

        /// <summary>
        /// Starts the diagnostic.
        /// </summary>
        public override void yowfuf()
        {
            var process = default(System.Diagnostics.Process);

            var licenses = iodcnh.ugvlvc.xkpdtw(typeof(iodcml)) as iodcml;
            if (licenses != null)
            {
                hyavqu.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 59678), iodiil.agynah(748)), licenses.whyago);

                hyavqu.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 58216), iodiil.agynah(749)), licenses.whyagp);
            }

            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 62863), iodiil.agynah(356)), Environment.Is64BitProcess);

            process = Process.GetCurrentProcess();

            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 60805), iodiil.agynah(750)), Debugger.IsAttached);

            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 60409), iodiil.agynah(751)), iodcql.csihgl(process, source.oaosuv));
        }
    }

    /// <summary>
    /// Class iodcnz.
    /// </summary>
    internal abstract class iodcnz : iodcod
    {
        /// <summary>
        /// The message
        /// </summary>
        private iodcqg message;

        /// <summary>
        /// The output
        /// </summary>
        private readonly System.Collections.Generic.List<iodcqg> output;

        /// <summary>
        /// Starts the diagnostic.
        /// </summary>
        public abstract void yowfuf();

        /// <summary>
        /// Gets the output.
        /// </summary>
        /// <value>The output.</value>
        public System.Collections.Generic.List<iodcqg> hyavqt { get { return output; } }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public iodcqg hyavqu { get { return message; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="iodcnz"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public iodcnz(iodcqg message)
        {
            this.message = message;
            output = new System.Collections.Generic.List<iodcqg>();
        }

        /// <summary>
        /// Appends the collected output to the message.
        /// </summary>
        /// <param name="message">The message.</param>
        protected void isntqn(iodcqg message)
        {
            if (hyavqt.Count != 0)
            {
                message.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 60588), iodiil.agynah(752)), hyavqt);
            }
        }

        /// <summary>
        /// Appends the exception.
        /// </summary>
        /// <param name="e">The <see cref="Exception"/> instance containing exception data.</param>
        protected void isntqo(Exception e)
        {
            try
            {
                this.hyavqt.Add(iodcql.csihgi(e));
            }
            catch (Exception)
            {
                // Don't worry about anything!
            }
        }

        /// <summary>
        /// Queries the machine information.
        /// </summary>
        /// <param name="items">The items to search.</param>
        /// <param name="query">The query.</param>
        /// <returns>All properties and their corresponding value that is being queried.</returns>
        protected virtual System.Collections.Generic.List<iodcqg> isntqq(string[] items, string query)
        {
            System.Collections.Generic.List<iodcqg> results = new System.Collections.Generic.List<iodcqg>();
            foreach (System.Collections.Generic.Dictionary<string, object> item in iodcsf.yswbcl(ioddbf.ucsqxp(iodiio.agynar("", 60365), iodiil.agynah(753)) + string.Join(ioddbf.ucsqxp(iodiio.agynar("", 60464), iodiil.agynah(754)), items) + ioddbf.ucsqxp(iodiio.agynar("", 57794), iodiil.agynah(755)) + query))
            {
                System.Collections.Generic.IDictionary<string, object> propertyBag = item;
                if (propertyBag != null)
                {
                    if (propertyBag.Count > 0)
                    {
                        var node = new iodcqg();

                        foreach (string propertyName in items)
                        {
                            object propertyValue;
                            if (propertyBag.TryGetValue(propertyName, out propertyValue))
                            {
                                node.qryabn(iodcql.csihfv(propertyName), propertyValue);
                            }
                        }

                        results.Add(node);
                    }
                }
            }

            return results;
        }
    }

    /// <summary>
    /// Class iodcoa.
    /// </summary>
    internal sealed class iodcoa : iodcnz
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="iodcoa"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public iodcoa(iodcqg message) : base(message)
        {
        }

        /// <summary>
        /// Starts the diagnostic.
        /// </summary>
        public override void yowfuf()
        {
            var items = new string[8]

            {
                ioddbf.ucsqxp(iodiio.agynar("", 58423), iodiil.agynah(756)),

                ioddbf.ucsqxp(iodiio.agynar("", 59626), iodiil.agynah(757)),

                ioddbf.ucsqxp(iodiio.agynar("", 57436), iodiil.agynah(758)),

                ioddbf.ucsqxp(iodiio.agynar("", 61152), iodiil.agynah(759)),

                ioddbf.ucsqxp(iodiio.agynar("", 58848), iodiil.agynah(760)),

                ioddbf.ucsqxp(iodiio.agynar("", 58634), iodiil.agynah(761)),

                ioddbf.ucsqxp(iodiio.agynar("", 63551), iodiil.agynah(762)),

                ioddbf.ucsqxp(iodiio.agynar("", 59220), iodiil.agynah(763))
            };

            hyavqu.qryabn(ioddbf.ucsqxp(iodiio.agynar("", 58302), iodiil.agynah(764)), isntqq(items, ioddbf.ucsqxp(iodiio.agynar("", 58775), iodiil.agynah(765))));
        }
    }

    /// <summary>
    /// Class iodcob.
    /// </summary>
    internal sealed class iodcob : iodcnz
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="iodcob"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public iodcob(iodcqg message) : base(message)
        {
        }

        /// <summary>
        /// Starts the diagnostic.
        /// </summary>
        public override void yowfuf()
        {
            var items = new string[14]

            {
                ioddbf.ucsqxp(iodiio.agynar("", 59564), iodiil.agynah(766)),

                ioddbf.ucsqxp(iodiio.agynar("", 59246), iodiil.agynah(767)),

                ioddbf.ucsqxp(iodiio.agynar("", 59122), iodiil.agynah(768)),

                ioddbf.ucsqxp(iodiio.agynar("", 61986), iodiil.agynah(769)),

                ioddbf.ucsqxp(iodiio.agynar("", 63685), iodiil.agynah(770)),

                ioddbf.ucsqxp(iodiio.agynar("", 61859), iodiil.agynah(771)),

                ioddbf.ucsqxp(iodiio.agynar("", 58075), iodiil.agynah(772)),

                ioddbf.ucsqxp(iodiio.agynar("", 63072), iodiil.agynah(773)),

                ioddbf.ucsqxp(iodiio.agynar("", 63614), iodiil.agynah(774)),

                ioddbf.ucsqxp(iodiio.agynar("", 60761), iodiil.agynah(775)),

                ioddbf.ucsqxp(iodiio.agynar("", 62735), iodiil.agynah(776)),

                ioddbf.ucsqxp(iodiio.agynar("", 60558), iodiil.agynah(777)),

                ioddbf.ucsqxp(iodiio.agynar("", 61357), iodiil.agynah(778)),

                ioddbf.ucsqxp(iodiio.agynar("", 57805), iodiil.agynah(779))
            };

            hyavqu.qryabn(ioddbf.ucsqxp(iodiio.agynar("", 63482), iodiil.agynah(780)), isntqq(items, ioddbf.ucsqxp(iodiio.agynar("", 59617), iodiil.agynah(781))));
        }
    }
}
