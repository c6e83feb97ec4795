/*
 * Two guards throw a LicensingException from Verify once isFlagged is set from a nonzero
 * bpeusp.vskuhm(0) result; a third class tests the executing assembly's full name for a substring.
 */
namespace IronOcr.Extensions {
    using EvtaLiaware.Licenses;
    using System;

    internal sealed class LicenseGuard {

        private static bool isFlagged;

        public static void Verify() {
            // Reduces to isFlagged being true; the field starts false, so Verify returns until
            // Initialize sets it.
            if (((isFlagged == false) ? 1 : 0) == 0) {
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(bpeuss.vskuhw("", 62354));
            }
        }

        private static void Initialize() {
            isFlagged = (bpeusp.vskuhm(0) != 0);
        }
    }
    internal sealed class SecondaryLicenseGuard {

        private static bool isFlagged;

        public static void Verify() {
            if (((isFlagged == false) ? 1 : 0) == 0) {
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(bpeuss.vskuhw("", 61213));
            }
        }

        internal static void Initialize() {
            isFlagged = (bpeusp.vskuhm(0) != 0);
        }

        static SecondaryLicenseGuard() {
            // Runs bpeusq.vskuhu() once, before any static member here is first used.
            bpeusq.vskuhu();
        }
    }
    internal sealed class AssemblyNameCheck {

        internal static bool ContainsMarker() {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains(bpeuss.vskuhw("", 60058));
        }
    }
}
