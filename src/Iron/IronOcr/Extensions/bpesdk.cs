/*
 * bpesdh variant that first checks its accepted types against a list from the context's bpesau
 * service. acceptedTypes is split on two separator characters, each entry is trimmed and compared
 * with every string in iluvys. When no entry matches, the result is tglbrr. Otherwise, or when
 * either side is missing, the base timestamp check decides. alternateTypes is only stored and
 * notified on read.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    sealed class bpesdk : bpesdh
    {
        public override string Name
        {
            get { return bpespg.pyapmn(bpeuss.vskuhw("", 58342), bpeusp.vskuhm(783)); }
        }

        string acceptedTypes;
        string alternateTypes;

        public string solwgz
        {
            get
            {
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 58786), bpeusp.vskuhm(784)) });
                return acceptedTypes;
            }
            set { acceptedTypes = value; }
        }

        public string solwha
        {
            get
            {
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 63517), bpeusp.vskuhm(785)) });
                return alternateTypes;
            }
            set { alternateTypes = value; }
        }

        public bpesdk()
        {
        }

        public override bpesdg yntfcb(bpesar context, Type type, object value)
        {
            // A null context and a missing bpesau service are both errors here, unlike the base
            // method, which tolerates a missing service.
            if (context == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61389), bpeusp.vskuhm(786)));

            bpesau service = (bpesau)context.ykuaed(typeof(bpesau));

            if (service == null)
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 58234), bpeusp.vskuhm(787)));

            IEnumerable<string> accept = service.iluvys;
            string innerType = acceptedTypes;
            bool found = false;
            int end;

            // An empty or null acceptedTypes, or a null iluvys, skips the type check entirely.
            if (!string.IsNullOrEmpty(innerType) && accept != null)
            {
                string[] types = innerType.Split(new char[] { (char)bpeusp.vskuhm(129), (char)bpeusp.vskuhm(94) });

                for (end = 0; end < types.Length; end++)
                {
                    found = false;
                    string t = types[end];

                    if (t == null)
                        continue;

                    // Trimming lets entries such as " b" match; consecutive separators yield empty
                    // entries that only match an empty accepted string.
                    t = t.Trim();

                    foreach (string a in accept)
                    {
                        if (string.Equals(a, t, (StringComparison)bpeusp.vskuhm(6)))
                        {
                            found = true;
                            break;
                        }
                    }

                    // Breaking leaves end at the matching index, so end below types.Length signals
                    // a match.
                    if (found)
                    {
                        break;
                    }
                }

                // For acceptedTypes "a, b" and iluvys containing only "b", end stops at 1 and the
                // base check runs; with neither present, end reaches 2 and tglbrr is returned.
                if (end == types.Length)
                    return bpesdg.tglbrr;
            }

            return base.yntfcb(context, type, value);
        }
    }
}
