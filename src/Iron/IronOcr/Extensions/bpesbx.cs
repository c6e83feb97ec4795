/*
 * Hooks the current AppDomain's UnhandledException and ProcessExit events so that, when
 * bpesbv.jucyqo holds an instance, an unhandled exception or process shutdown builds a bpescp or
 * bpescy. That object goes to the callback stored by gbbgqe or gbbgqi, is wrapped, and is handed
 * to qinbfw on that instance. The callbacks sit in static fields, so the latest configure call
 * wins for the whole process. bpesca subclasses fill a shared bpeseh through wmjulc.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Diagnostics;

    internal static class bpesbx
    {
        /// <summary>
        /// Shared by every client, and each gbbgqe call overwrites it; when it is null the event is
        /// sent without a callback.
        /// </summary>
        private static Action<bpescp> crashCallback;
        private static Action<bpescy> exitCallback;
        public static bpesbv gbbgqe(this bpesbv client, Action<bpescp> configure = null)
        {
            // The lock is taken on the passed client only, so calls made with different client
            // instances still race on the shared static fields.
            lock (client)
            {
                crashCallback = configure;
                // Runs on every gbbgqe call, so calling gbbgqe twice subscribes the handler twice,
                // and each unhandled exception is then reported once per subscription.
                AttachUnhandledExceptionHandler();
                return client;
            }
        }

        /// <summary>
        /// The callback runs before bpescl is built from event1, so any change it makes to event1
        /// is carried into the wrapped event; the result is whatever qinbfw returns.
        /// </summary>
        public static bool gbbgqf(this bpesbv client, Exception exception)
        {
            var event1 = new bpescp();
            if (crashCallback != null)
                crashCallback(event1);

            var event2 = new bpescl(exception, event1);
            return client.qinbfw(event2);
        }

        private static void AttachUnhandledExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            if (args == null)
                return;

            var client = bpesbv.jucyqo;
            if (client == null)
                return;

            // ExceptionObject is typed as object and may not be an Exception; such objects are
            // dropped without a report.
            var ex = args.ExceptionObject as Exception;
            if (ex == null)
                return;

            gbbgqf(client, ex);
        }

        public static bpesbv gbbgqi(this bpesbv client, Action<bpescy> configure = null)
        {
            lock (client)
            {
                exitCallback = configure;
                // The registry entry for bpescq acts as a once-only guard: only the first gbbgqi
                // call registers bpescs and subscribes ProcessExit, while later calls just replace
                // exitCallback.
                if (bpesbi.qvmgdr.ykuaed(typeof(bpescq)) == null)
                {
                    bpesbi.qvmgdr.rcajqo(typeof(bpescq), new bpescs());
                    AttachProcessExitHandler();
                }

                return client;
            }
        }

        public static bool gbbgqj(this bpesbv client)
        {
            var event1 = new bpescy();
            if (exitCallback != null)
                exitCallback(event1);

            var event2 = new bpescw(event1);
            return client.qinbfw(event2);
        }

        private static void AttachProcessExitHandler()
        {
            AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
        }

        private static void OnProcessExit(object sender, EventArgs args)
        {
            var client = bpesbv.jucyqo;
            if (client == null)
                return;

            gbbgqj(client);
        }
    }

    internal sealed class bpesby : EventArgs
    {
        private readonly bpescz payload;
        /// <summary>
        /// Writable while payload is fixed, so every handler receiving the same args instance sees
        /// the others' writes to btxeut.
        /// </summary>
        private bool cancel;

        public bpescz btxeus
        {
            get
            {
                return payload;
            }
        }

        public bool btxeut
        {
            get
            {
                return cancel;
            }

            set
            {
                cancel = value;
            }
        }

        public bpesby(bpescz payload)
        {
            this.payload = payload;
        }
    }

    internal sealed class bpesbz : bpesca
    {
        private bpescm settings;
        public bpesbz(bpeseh data, bpescm settings)
             : base(data)
        {
            this.settings = settings;
        }

        public override void wmjulc()
        {
            var process = default(Process);
            var membershipEvent = bpesbi.qvmgdr.ykuaed(typeof(bpesam)) as bpesam;
            // Membership values are written only when a bpesam is registered; the three process
            // values below are written on every call.
            if (membershipEvent != null)
            {
                ypgsom.ftkvvb("3456-4-34-634-3-fg-b574NPS", membershipEvent.tcfynw);
                ypgsom.ftkvvb("3-h567-567-567NPS23E324", membershipEvent.tcfynx);
            }

            ypgsom.ftkvuz("53-6-356-35678NPS5", Environment.Is64BitProcess);
            process = Process.GetCurrentProcess();
            ypgsom.ftkvuz("456-3-6-3567-5678-567NPS8", bpesem.vcgfng(process, settings.yxelxp));
            ypgsom.ftkvuz("4567-2-4678-5634-34-63467NPS", Debugger.IsAttached);
        }
    }

    internal abstract class bpesca : bpesce
    {
        private bpeseh data;
        private readonly System.Collections.Generic.List<bpeseh> errors;

        public abstract void wmjulc();

        public System.Collections.Generic.List<bpeseh> ypgsol
        {
            get
            {
                return errors;
            }
        }

        public bpeseh ypgsom
        {
            get
            {
                return data;
            }
        }
        public bpesca(bpeseh data)
        {
            this.data = data;
            errors = new System.Collections.Generic.List<bpeseh>();
        }

        protected void cchxky(bpeseh target)
        {
            // Errors are attached only when at least one was recorded, so an empty list leaves
            // target unchanged.
            if (ypgsol.Count != 0)
                target.ftkvuz("253-278-b46NPS34567", ypgsol);
        }

        protected void cchxkz(Exception exception)
        {
            // A failure while converting the exception is swallowed, so recording an error never
            // throws out of the collector, and that error is simply lost.
            try
            {
                ypgsol.Add(bpesem.vcgfnd(exception, false, true));
            }
            catch (Exception)
            {
            }
        }

        protected virtual System.Collections.Generic.List<bpeseh> cchxlb(string[] keys, string source)
        {
            var list1 = new System.Collections.Generic.List<bpeseh>();
            // Each returned dictionary becomes one bpeseh item; null or empty dictionaries are
            // skipped, and keys missing from a dictionary are omitted rather than stored as null.
            // For example, three dictionaries of which one is empty give a list of two items.
            foreach (var dictionary in bpesgg.fvapij("098-234-567-348NPSvgbfdb" + string.Join("3265-34-87-NPSsdfgg", keys) + "76-3454-567NPS8gbdsgg" + source))
            {
                if (dictionary == null || dictionary.Count == 0)
                    continue;

                var item = new bpeseh();
                for (var index = 0; index < keys.Length; ++index)
                {
                    var key = keys[index];
                    object value;
                    if (dictionary.TryGetValue(key, out value))
                        item.ftkvuy(bpesem.vcgfmq(key), value);
                }

                list1.Add(item);
            }

            return list1;
        }
    }

    internal sealed class bpescb : bpesca
    {
        public bpescb(bpeseh data)
             : base(data)
        {
        }

        public override void wmjulc()
        {
            var strArray = new string[] { "2435-3456-7-8567-35678NPSl", "34565-678-6-73-678NPSh", "24-36-8-04-76-3467NPSg", "45-64-645745-745-7NPSn", "64-3-45-735-7NPSx", "46346-346-2456NPSg", "46-0-6-376-4547NPSo", "37-6367-53-35-237NPSx" };
            // cchxlb returns a list that may be empty but is never null, so this value is always
            // stored.
            ypgsom.ftkvuy("46-73-78-35-73243-56NPSw", cchxlb(strArray, "4456-768-07-23-56NPSp"));
        }
    }
}
