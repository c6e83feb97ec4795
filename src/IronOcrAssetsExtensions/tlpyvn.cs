/*
 * Collects optional diagnostics about the running machine into a tlpyxr report: user name,
 * selected environment variables, loaded assemblies, running processes, context values and custom
 * data. Each Append method first checks its own flag on the tlpyvw options, so a disabled section
 * adds nothing. Failures go to the base class's ybxhbq instead of propagating, so one failing
 * section does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace IronOcr.Assets.Extensions {
    internal sealed class tlpyvn : tlpyvk {
        /// <summary>
        /// Flags and filter lists that choose which sections are collected and which items they
        /// keep; set once by the constructor.
        /// </summary>
        private tlpyvw options;
        /// <summary>
        /// Only read here; while it is null, AppendContextInfo adds nothing.
        /// </summary>
        private tlpytw context;
        // Methods
        public tlpyvn(tlpyxr report, tlpyvw settings) : base(report) {
            this.options = settings;
        }

        private void AppendCustomData(tlpyxr data) {
            if (this.options.tbufty) {
                try {
                    // Custom data collection is handed to a tlpyvj built from the same report and
                    // options.
                    new tlpyvj(data, this.options).ybxhbq();
                    return;
                } catch (Exception exception) {
                    // Errors are handed to the base handler so the caller's sequence of sections
                    // continues.
                    base.ybxhbq(exception);
                    return;
                }
            }
        }

        private void AppendUserName(tlpyxr data) {
            if (this.options.tbuftz) {
                try {
                    data.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ᑟᑙᑏᑘᑤᑋᑇᑏ", 57667), tlqbmv.cxgscu(551)), Environment.UserName);
                    return;
                } catch (Exception exception) {
                    base.ybxhbq(exception);
                    return;
                }
            }
        }

        private void AppendContextInfo(tlpyxr data) {
            if (!this.options.tbufub) {
                return;
            }
            // Checked after the flag so an enabled option with no context is a quiet no-op.
            if (this.context == null) {
                return;
            }
            try {
                data.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("9#\u00069\"$%1<\u001D1389>5", 61268), tlqbmv.cxgscu(552)), (object) this.context.wmltgs);
                data.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ҰҪҊҠҪҭҼҴҚҵҶҺҲҋҶҵҵһҸҺҲ", 59879), tlqbmv.cxgscu(553)), (object) this.context.wmltgu);
                data.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("᧯᧰᧫᧭᧬᧸᧵᧔᧸᧺᧱᧰᧷᧼", 57806), tlqbmv.cxgscu(554)), this.context.wmltgt);
                return;
            } catch (Exception exception) {
                base.ybxhbq(exception);
                return;
            }
        }

        private void AppendEnvironmentVariables(tlpyxr data) {
            if (this.options.tbufua) {
                List<string> list = this.options.tbufty;
                try {
                    // Matching variables go into a nested report that is attached as one entry.
                    tlpyxr variables = new tlpyxr();
                    foreach (System.Collections.DictionaryEntry entry in Environment.GetEnvironmentVariables()) {
                        string key = (string) entry.Key;
                        // Only names that pass the case-insensitive check against the configured
                        // list are copied.
                        if (tlpyxw.ulljnq(list, key, StringComparison.OrdinalIgnoreCase)) {
                            variables.pfpqth(key, entry.Value);
                        }
                    }
                    // This is inside the try, so if enumeration fails the whole variables section
                    // is dropped.
                    data.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("֒֙ց֞օ֚֘֙֒֙փ֖֡օ֖֛֞֕֒ք", 57368), tlqbmv.cxgscu(555)), variables);
                    return;
                } catch (Exception exception) {
                    base.ybxhbq(exception);
                    return;
                }
            }
        }

        private void AppendLoadedAssemblies(tlpyxr data) {
            int num;
            if (!this.options.tbufuc) {
                return;
            }
            List<tlpyxo> list = new List<tlpyxo>();
            List<string> list2 = this.options.tbuftz;
            try {
                Assembly[] infoArray = AppDomain.CurrentDomain.GetAssemblies();
                for (num = 0; num < infoArray.Length; num++) {
                    Assembly assembly = infoArray[num];
                    if (tlpyxw.ulljnq(list2, assembly.FullName, StringComparison.OrdinalIgnoreCase)) {
                        list.Add((tlpyxo) tlpyxw.qjt(assembly));
                    }
                }
            } catch (Exception exception) {
                base.ybxhbq(exception);
            }
            // Unlike the variables section, this runs after the catch, so a partial or empty list
            // is still recorded when enumeration fails.
            data.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("͉͖͖͈͇͉͖͊̈́́̀́ͤ̀͌̀", 61848), tlqbmv.cxgscu(556)), list);
        }

        private void AppendProcesses(tlpyxr data) {
            int num;
            if (!this.options.tbufue) {
                return;
            }
            List<tlpyxo> list = new List<tlpyxo>();
            List<string> list2 = this.options.tbufua;
            try {
                Process[] processes = Process.GetProcesses();
                for (num = 0; num < processes.Length; num++) {
                    Process process = processes[num];
                    // A per-process try lets one unreadable process, such as one that exits
                    // mid-loop, be skipped while the rest are still checked.
                    try {
                        if (tlpyxw.ulljnq(list2, process.ProcessName, StringComparison.OrdinalIgnoreCase)) {
                            list.Add((tlpyxo) tlpyxw.ulljnq(process, false));
                        }
                    } catch {
                    }
                }
            } catch (Exception exception) {
                base.ybxhbq(exception);
            }
            // As with assemblies, the list is attached even after a failure, possibly empty.
            data.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("ᢑᢓᢎᢂᢄᢒᢒᢨᢏᢇᢎᢓᢌᢀᢕᢈᢎᢏ", 62595), tlqbmv.cxgscu(557)), list);
        }
    }
}
