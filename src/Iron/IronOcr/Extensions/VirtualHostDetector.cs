/*
 * Classifies the host machine once, through WMI queries, into bit flags in a static field, and
 * turns them into a restriction message. The static constructor runs DetectHost before any member
 * is first used. DetectHost inspects system records and then, for one flag, board records, OR-ing
 * bits into hostFlags. The Has* properties and IsKnownHost test those bits, and
 * HostRestrictionMessage picks one message from them.
 */
using System;

namespace IronOcr.Extensions
{
    sealed class VirtualHostDetector
    {
        /// <summary>
        /// Bit set written only by DetectHost; later reads see whatever bits were set before
        /// detection ended.
        /// </summary>
        static int hostFlags;
        static VirtualHostDetector() { DetectHost(); }
        /// <summary>
        /// Each Has* property masks hostFlags with its own bit value and compares the result, as
        /// unsigned, against the value from vskuhm(2).
        /// </summary>
        public static bool HasPrimaryMatch { get { return (uint)(hostFlags & bpeusp.vskuhm(0)) > (uint)bpeusp.vskuhm(2); } }
        public static bool HasSecondaryMatch { get { return (uint)(hostFlags & bpeusp.vskuhm(3)) > (uint)bpeusp.vskuhm(2); } }
        public static bool HasBoardMatch { get { return (uint)(hostFlags & bpeusp.vskuhm(6)) > (uint)bpeusp.vskuhm(2); } }
        public static bool HasModelMatch { get { return (uint)(hostFlags & bpeusp.vskuhm(17)) > (uint)bpeusp.vskuhm(2); } }
        public static bool IsKnownHost { get { return (uint)(hostFlags) > (uint)bpeusp.vskuhm(2); } }
        /// <summary>
        /// Checks the flags in a fixed order: secondary, primary, model, board. The first set flag
        /// wins, so a host with both primary and secondary bits gets the secondary message; with no
        /// known host it returns an empty string.
        /// </summary>
        public static string HostRestrictionMessage
        {
            get
            {
                if (IsKnownHost)
                {
                    if (HasSecondaryMatch)
                    {
                        return bpespg.pyapmn(bpeuss.vskuhw("", 59320), bpeusp.vskuhm(1278));
                    }
                    if (HasPrimaryMatch)
                    {
                        return bpespg.pyapmn(bpeuss.vskuhw("", 60663), bpeusp.vskuhm(1279));
                    }
                    if (HasModelMatch)
                    {
                        return bpespg.pyapmn(bpeuss.vskuhw("", 61600), bpeusp.vskuhm(1280));
                    }
                    if (HasBoardMatch)
                    {
                        return bpespg.pyapmn(bpeuss.vskuhw("", 57660), bpeusp.vskuhm(1281));
                    }
                }
                return System.String.Empty;
            }
        }
        /// <summary>
        /// Any exception, including a missing property that makes ToString throw, lands in the
        /// empty catch and stops detection, keeping the bits gathered so far.
        /// </summary>
        static void DetectHost()
        {
            try
            {
                using (System.Management.ManagementObjectSearcher systemSearcher = new System.Management.ManagementObjectSearcher(bpespg.pyapmn(bpeuss.vskuhw("", 63081), bpeusp.vskuhm(1282))))
                {
                    using (System.Management.ManagementObjectCollection systems = systemSearcher.Get())
                    {
                        // For each system record the three tests run in order, and the first match
                        // sets its bit and breaks, so at most one of these bits is set.
                        foreach (System.Management.ManagementObject system in systems)
                        {
                            var manufacturer = system[bpespg.pyapmn(bpeuss.vskuhw("", 62058), bpeusp.vskuhm(1283))].ToString().ToLower();
                            if (manufacturer == bpespg.pyapmn(bpeuss.vskuhw("", 58946), bpeusp.vskuhm(1284)))
                            {
                                hostFlags |= bpeusp.vskuhm(0); break;
                            }
                            if (manufacturer.Contains(bpespg.pyapmn(bpeuss.vskuhw("", 59603), bpeusp.vskuhm(1285))))
                            {
                                hostFlags |= bpeusp.vskuhm(3); break;
                            }
                            if (bpespg.pyapmn(bpeuss.vskuhw("", 61456), bpeusp.vskuhm(1286)).Equals(system[bpespg.pyapmn(bpeuss.vskuhw("", 62996), bpeusp.vskuhm(1287))].ToString(), (System.StringComparison)bpeusp.vskuhm(6)))
                            {
                                hostFlags |= bpeusp.vskuhm(17); break;
                            }
                        }
                    }
                    // The board query runs only when the first system test matched; its bit comes
                    // from vskuhm(5).
                    if ((hostFlags & bpeusp.vskuhm(0)) != 0)
                    {
                        using (System.Management.ManagementObjectSearcher boardSearcher = new System.Management.ManagementObjectSearcher(bpespg.pyapmn(bpeuss.vskuhw("", 59032), bpeusp.vskuhm(1288))))
                        {
                            using (System.Management.ManagementObjectCollection boards = boardSearcher.Get())
                            {
                                foreach (System.Management.ManagementObject board in boards)
                                {
                                    // Only the first board whose property contains the decoded
                                    // text sets the bit; the loop then stops.
                                    if (board[bpespg.pyapmn(bpeuss.vskuhw("", 58317), bpeusp.vskuhm(852))].ToString().Contains(bpespg.pyapmn(bpeuss.vskuhw("", 58657), bpeusp.vskuhm(1127))))
                                    {
                                        hostFlags |= bpeusp.vskuhm(5); break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
