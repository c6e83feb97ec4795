namespace IronOcr.Extensions
{
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// First link of a three-method chain; its Check either ends the chain by returning a bool or
    /// forwards to LicenseCheckStep02.Check with the reduced code.
    /// </summary>
    internal static class LicenseCheckStep01
    {
        /// <summary>
        /// Runs a loop in which the local step picks the next case and every case assigns step and
        /// continues; the loop is left only by the bool return in the inner switch, by the forward
        /// to LicenseCheckStep02, or by an exception from an unshown call or a zero modulus.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            // Starts at 0 and is only set in the inner switch case that hashes the remainder text;
            // if the length test runs before that case, it measures "0", one character.
            int hash = default;
            // The divisor is an int cast to ulong: a zero return throws DivideByZeroException, and
            // a negative one sign-extends, so -1 becomes 18446744073709551615 and any code below
            // that passes through unchanged.
            code %= (ulong)ugszaq.ydkbom(2355);
            // Assigned after the modulo so the out parameter is set on every normal exit; paths
            // that never reach the formatting case return or forward with message still null.
            message = null;
            ulong remainder = 0;
            // These locals act as state registers: branch drives the branch switch, outer and
            // mixed feed selector, selector picks the next state group, inner drives the result
            // switch, and seed only carries the step 4 value into branch.
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Execution starts at step 4, which seeds branch, then runs 13, 5, 1, 17, 2 and 15
            // before any comparison on code happens.
            int step = 4;
            while (true)
            {
                // Every step value assigned in this method, 0 through 19, has a case here; a new
                // state must get its own case, because an unmatched step leaves all state
                // unchanged and the loop would repeat forever.
                switch (step)
                {
                    case 0:
                        // Only step 8 and the branch switch lead here; the XORed branch is then
                        // kept for the next visit to step 7, while step 3 gives outer a fresh
                        // value.
                        branch ^= ugszaq.ydkbom(2573);
                        step = 3;
                        continue;
                    case 1:
                        // Together with steps 17 and 2 this computes selector = (outer ^
                        // ydkbom(3260)) + 120, so selector lands in 0 to 3 only when the XOR
                        // result is between -120 and -117; for example -118 gives selector 2 and
                        // sends control to the branch switch.
                        mixed = outer ^ ugszaq.ydkbom(3260);
                        step = 17;
                        continue;
                    case 2:
                        // Uses outer after step 17 copied mixed into it; in C#'s default unchecked
                        // context the addition wraps instead of throwing on overflow.
                        selector = outer + 120;
                        step = 15;
                        continue;
                    case 3:
                        // Reached when selector falls outside 0 to 3 and after every branch update
                        // in step 0, so a fresh outer is mixed again through step 1.
                        outer = ugswoz.rhaixh(89);
                        step = 1;
                        continue;
                    case 4:
                        seed = ugszaq.ydkbom(2);
                        step = 13;
                        continue;
                    case 5:
                        // Fixed starting value for outer on the first pass from step 13; it goes
                        // through the same XOR as the other outer values.
                        outer = -3;
                        step = 1;
                        continue;
                    case 6:
                        outer = -1;
                        step = 1;
                        continue;
                    case 7:
                        // Dispatches on branch, which comes from seed or from step 0's XOR; values
                        // 115 to 118 act on code, while any other value resets outer and goes back
                        // through selector.
                        switch (branch)
                        {
                            case 115:
                                // Compares code modulo one value against a threshold; passing
                                // skips the XOR in step 9 and goes straight to computing the
                                // remainder, failing sets branch to a new value that step 0 XORs
                                // before the next visit.
                                if (code % (ulong)ugszaq.ydkbom(2357) >= (ulong)ugszaq.ydkbom(6))
                                {
                                    step = 10;
                                    continue;
                                }
                                branch = ugszaq.ydkbom(3);
                                step = 0;
                                continue;
                            case 116:
                                // The only comparison in this method that forwards straight to
                                // LicenseCheckStep02 without computing a remainder or hash; code
                                // below the bound instead sets branch to 7 and continues the loop.
                                if (code >= (ulong)ugszaq.ydkbom(2356))
                                {
                                    step = 19;
                                    continue;
                                }
                                branch = 7;
                                step = 0;
                                continue;
                            case 117:
                                branch = 1;
                                step = 0;
                                continue;
                            case 118:
                                step = 9;
                                continue;
                            default:
                                outer = -2;
                                step = 1;
                                continue;
                        }
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Changes code itself, so the value later forwarded or formatted into
                        // message is the XORed one and can exceed the modulus applied on entry.
                        code ^= (ulong)ugszaq.ydkbom(2358);
                        step = 10;
                        continue;
                    case 10:
                        // Both the XOR path and the passing modulo check reach here; remainder is
                        // the only input to the hash below.
                        remainder = code % (ulong)ugszaq.ydkbom(2359);
                        step = 12;
                        continue;
                    case 11:
                        // inner is XORed on every visit, so a literal assigned in one case only
                        // matters after this XOR; for example the value 12 set after a failed
                        // length test becomes 12 ^ ydkbom(158) before matching.
                        inner ^= ugszaq.ydkbom(158);
                        switch (inner)
                        {
                            case 123:
                                // Enumerable.ToArray on a string gives its chars, so this is the
                                // length of the hash text plus the ydkbow result; an int prints as
                                // 1 to 11 characters, from "0" to "-2147483648", so the test
                                // mostly varies with the sign and size of hash.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 63147)))) >= ugszaq.ydkbom(4))
                                {
                                    step = 19;
                                    continue;
                                }
                                inner = 12;
                                step = 11;
                                continue;
                            case 124:
                                step = 14;
                                continue;
                            case 125:
                                // The ydkbow result is used as the ulong format string; on .NET
                                // Core and later string.GetHashCode is randomized per process, so
                                // the same remainder can give a different hash and digit count
                                // from one run to the next.
                                hash = remainder.ToString(ugszat.ydkbow("10", 57570)).GetHashCode();
                                step = 16;
                                continue;
                            case 126:
                                // Formats code as it stands after any XOR; because
                                // LicenseCheckStep02 resets message to null on entry, this text
                                // only survives when this method itself returns.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 59735), code);
                                step = 18;
                                continue;
                            case 127:
                                // Ends the whole chain with the truth of the same call that seeds
                                // seed in step 4; message holds whatever the formatting case left,
                                // or null.
                                return ugszaq.ydkbom(2) != 0;
                        }
                        // An inner value with no case goes to step 12, which reloads inner from
                        // the same ydkbom(93) call before the next XOR.
                        step = 12;
                        continue;
                    case 12:
                        inner = ugszaq.ydkbom(93);
                        step = 11;
                        continue;
                    case 13:
                        branch = seed;
                        step = 5;
                        continue;
                    case 14:
                        inner = 14;
                        step = 11;
                        continue;
                    case 15:
                        // Values 0 to 3 restart at step 4, run the branch switch, reset outer to
                        // -1, or XOR branch through step 8; anything else returns to step 3 for a
                        // new outer.
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 16:
                        inner = ugszaq.ydkbom(21);
                        step = 11;
                        continue;
                    case 17:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 18:
                        inner = 13;
                        step = 11;
                        continue;
                    case 19:
                        // Forwards the code as reduced and possibly XORed here, so
                        // LicenseCheckStep02 applies its own modulo to that value rather than to
                        // the caller's original code.
                        return LicenseCheckStep02.Check(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Second link after LicenseCheckStep01; its Check returns a bool or forwards to
    /// LicenseCheckStep03.Check.
    /// </summary>
    internal static class LicenseCheckStep02
    {
        /// <summary>
        /// Uses the same shape as LicenseCheckStep01.Check with different moduli, keys and
        /// literals; the loop exits only by the bool return, the forward, or an exception.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            // Starts at 0 until the inner case -119 stores the hash of the remainder text; the
            // length test in case -116 reads whatever is there at that moment.
            int hash = default;
            // Reduces the forwarded code again; a zero divisor throws, and a negative int divisor
            // becomes a huge ulong that leaves smaller codes unchanged.
            code %= (ulong)ugszaq.ydkbom(2360);
            // Clears any message set by LicenseCheckStep01 before this method could set its own.
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry runs 4, 13, 5, 1, 17, 2 and then the selector switch, so the first decision
            // depends on ydkbom(17) as branch and on outer = 1 XORed with ydkbom(3260).
            int step = 4;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(173);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(3260);
                        step = 17;
                        continue;
                    case 2:
                        // With the copy in step 17, selector = (outer ^ ydkbom(3260)) - 116, which
                        // is 0 to 3 only when the XOR result is 116 to 119; 117 gives selector 1
                        // and the branch switch.
                        selector = outer - 116;
                        step = 15;
                        continue;
                    case 3:
                        // Reached from step 0 and from any selector outside 0 to 3, giving the
                        // next pass a new outer.
                        outer = ugszaq.ydkbom(4);
                        step = 1;
                        continue;
                    case 4:
                        seed = ugszaq.ydkbom(17);
                        step = 13;
                        continue;
                    case 5:
                        outer = 1;
                        step = 1;
                        continue;
                    case 6:
                        // Selected when selector is 1; values 115 to 118 test or change code, any
                        // other branch sets outer from ydkbom(3) and goes back through the
                        // selector computation.
                        switch (branch)
                        {
                            case 115:
                                // Passing skips the XOR of step 9 and goes to the remainder;
                                // failing stores 10 in branch, which step 0 XORs with ydkbom(173)
                                // before the next visit.
                                if (code % (ulong)ugszaq.ydkbom(221) >= (ulong)ugszaq.ydkbom(6))
                                {
                                    step = 10;
                                    continue;
                                }
                                branch = 10;
                                step = 0;
                                continue;
                            case 116:
                                // Code at or above the bound goes straight to LicenseCheckStep03
                                // with no hash computed; below it, branch is replaced and the loop
                                // continues.
                                if (code >= (ulong)ugszaq.ydkbom(2361))
                                {
                                    step = 19;
                                    continue;
                                }
                                branch = ugszaq.ydkbom(93);
                                step = 0;
                                continue;
                            case 117:
                                branch = 9;
                                step = 0;
                                continue;
                            case 118:
                                step = 9;
                                continue;
                            default:
                                outer = ugszaq.ydkbom(3);
                                step = 1;
                                continue;
                        }
                    case 7:
                        // Selector value 2 lands here and resets outer to 0, which step 1 then
                        // XORs.
                        outer = 0;
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Alters code, so the forwarded and formatted values both include this
                        // XOR.
                        code ^= (ulong)ugszaq.ydkbom(2362);
                        step = 10;
                        continue;
                    case 10:
                        // Feeds the only hash in this method; reached either after the XOR or
                        // after a passing modulo check.
                        remainder = code % (ulong)ugszaq.ydkbom(2363);
                        step = 12;
                        continue;
                    case 11:
                        // Cases -119 to -115 are matched after this XOR, so literals assigned
                        // elsewhere, such as -9 in step 14 or -15 in step 16, only select a case
                        // after being XORed with ydkbom(1151).
                        inner ^= ugszaq.ydkbom(1151);
                        switch (inner)
                        {
                            case -119:
                                // Hashes the formatted remainder and then, unlike the other cases,
                                // sets inner and returns to step 11 directly, so the next XOR
                                // applies to the ugsxhw value.
                                hash = remainder.ToString(ugszat.ydkbow("10", 60232)).GetHashCode();
                                inner = ugsxhw.dkjwsl(99);
                                step = 11;
                                continue;
                            case -118:
                                // The message is kept only if this method later returns;
                                // forwarding to LicenseCheckStep03 resets it.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 57509), code);
                                step = 14;
                                continue;
                            case -117:
                                step = 16;
                                continue;
                            case -116:
                                // Length of the hash text, 1 to 11 characters, plus the ydkbow
                                // result; a length below ydkbom(4) continues the loop through step
                                // 18, otherwise control forwards.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 61813)))) < ugszaq.ydkbom(4))
                                {
                                    step = 18;
                                    continue;
                                }
                                step = 19;
                                continue;
                            case -115:
                                // Ends the chain here with whether ydkbom(2) is nonzero.
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 12;
                        continue;
                    case 12:
                        // Entry point into the inner switch from the remainder step and from any
                        // inner value with no case.
                        inner = ugsxpa.fuepli(73);
                        step = 11;
                        continue;
                    case 13:
                        branch = seed;
                        step = 5;
                        continue;
                    case 14:
                        inner = -9;
                        step = 11;
                        continue;
                    case 15:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 16:
                        inner = -15;
                        step = 11;
                        continue;
                    case 17:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 18:
                        inner = -16;
                        step = 11;
                        continue;
                    case 19:
                        // Passes the possibly XORed code on, together with the untouched first,
                        // second and assembly.
                        return LicenseCheckStep03.Check(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Last link of the first chain; its Check returns a bool or hands over to ugsxiv.uopvdq.
    /// </summary>
    internal static class LicenseCheckStep03
    {
        /// <summary>
        /// Unlike the first two methods, this one picks its code test in two stages: selector
        /// chooses the state group, then seed, derived from branch, chooses among steps 9 to 12.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // Same modulo rule as the earlier links: a zero divisor throws, a negative one becomes
            // a large ulong.
            code %= (ulong)ugszaq.ydkbom(1656);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Starting at step 7 sets branch and outer together, so the first selector comes from
            // ydkbom(5) XORed with ydkbom(1379) minus 122.
            int step = 7;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        // Only step 8 leads here directly; the changed branch is read again only
                        // when step 4 derives seed.
                        branch ^= ugszaq.ydkbom(2607);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(1379);
                        step = 20;
                        continue;
                    case 2:
                        // selector = (outer ^ ydkbom(1379)) - 122 after the copy in step 20, so
                        // only XOR results 122 to 125 reach steps 4, 6, 7 or 8; 122 gives 0 and
                        // step 4.
                        selector = outer - 122;
                        step = 18;
                        continue;
                    case 3:
                        outer = ugszaq.ydkbom(4);
                        step = 1;
                        continue;
                    case 4:
                        // seed is 0 to 3 only when branch is 116 to 119; for example branch 118
                        // gives seed 2 and the bound check in step 11.
                        seed = branch - 116;
                        step = 16;
                        continue;
                    case 5:
                        outer = 5;
                        step = 1;
                        continue;
                    case 6:
                        outer = 2;
                        step = 1;
                        continue;
                    case 7:
                        // Step 7 is reached both at entry and whenever selector is 2, so that case
                        // restarts both registers from the same calls.
                        branch = ugszaq.ydkbom(0);
                        outer = ugszaq.ydkbom(5);
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Replaces branch outright, so the following XOR in step 0 works on
                        // ydkbom(4) rather than on the earlier branch.
                        branch = ugszaq.ydkbom(4);
                        step = 0;
                        continue;
                    case 10:
                        // Passing goes to the remainder without the XOR of step 12; failing sets
                        // branch to 0, which step 0 then XORs with ydkbom(2607).
                        if (code % (ulong)ugszaq.ydkbom(232) >= (ulong)ugszaq.ydkbom(17))
                        {
                            step = 13;
                            continue;
                        }
                        branch = 0;
                        step = 0;
                        continue;
                    case 11:
                        // At or above the bound the method hands over to ugsxiv.uopvdq at once;
                        // below it, branch becomes 2 and the loop goes on.
                        if (code >= (ulong)ugszaq.ydkbom(2364))
                        {
                            step = 22;
                            continue;
                        }
                        branch = 2;
                        step = 0;
                        continue;
                    case 12:
                        // Alters code before the remainder, so the value passed on and formatted
                        // includes this XOR.
                        code ^= (ulong)ugszaq.ydkbom(2365);
                        step = 13;
                        continue;
                    case 13:
                        remainder = code % (ulong)ugszaq.ydkbom(2366);
                        step = 15;
                        continue;
                    case 14:
                        // Matched cases are 125 to 129 after this XOR; case 125 assigns 253 and
                        // loops straight back here, so its next case is 253 ^ ydkbom(173).
                        inner ^= ugszaq.ydkbom(173);
                        switch (inner)
                        {
                            case 125:
                                // Kept only if this method returns itself; the method reached by
                                // forwarding may overwrite the out value.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 61152), code);
                                inner = 253;
                                step = 14;
                                continue;
                            case 126:
                                // A length below ydkbom(4) loops through step 17, which sets inner
                                // from ydkbom(0); otherwise control forwards.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 60484)))) < ugszaq.ydkbom(4))
                                {
                                    step = 17;
                                    continue;
                                }
                                step = 22;
                                continue;
                            case 127:
                                step = 19;
                                continue;
                            case 128:
                                // Remainder text through the ydkbow format, hashed; on .NET Core
                                // and later the hash differs between processes, so the length test
                                // above can too.
                                hash = remainder.ToString(ugszat.ydkbow("10", 60365)).GetHashCode();
                                step = 21;
                                continue;
                            case 129:
                                // Returns the truth of ydkbom(2) without forwarding.
                                return ugszaq.ydkbom(2) != 0;
                        }
                        // Any inner value without a case restarts the inner switch from
                        // ydkbom(2951).
                        step = 15;
                        continue;
                    case 15:
                        inner = ugszaq.ydkbom(2951);
                        step = 14;
                        continue;
                    case 16:
                        // Values 0 to 3 pick the code operations; anything else sets outer to 5
                        // and recomputes selector.
                        switch (seed)
                        {
                            case 0:
                                step = 9;
                                continue;
                            case 1:
                                step = 10;
                                continue;
                            case 2:
                                step = 11;
                                continue;
                            case 3:
                                step = 12;
                                continue;
                        }
                        step = 5;
                        continue;
                    case 17:
                        inner = ugszaq.ydkbom(0);
                        step = 14;
                        continue;
                    case 18:
                        // 0 derives seed, 1 sets outer to 2, 2 restarts both registers in step 7,
                        // 3 XORs branch through step 8; anything else gets a new outer from step
                        // 3.
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 19:
                        inner = 3;
                        step = 14;
                        continue;
                    case 20:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 21:
                        inner = 2;
                        step = 14;
                        continue;
                    case 22:
                        // Hands over the reduced and possibly XORed code plus the untouched other
                        // arguments to ugsxiv.uopvdq.
                        return ugsxiv.uopvdq(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Standalone link whose Check returns a bool or hands over to ugsxix.kreknd; it follows the
    /// two-stage selector and seed layout of LicenseCheckStep03.
    /// </summary>
    internal static class LicenseCheckStep05
    {
        /// <summary>
        /// The loop exits only by the bool return, the hand-over, or an exception.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // A zero divisor throws DivideByZeroException; a negative int divisor becomes a large
            // ulong.
            code %= (ulong)ugszaq.ydkbom(2372);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry sets branch from ugswoz.rhaixh(85) and outer to 15, then computes the first
            // selector.
            int step = 7;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(1830);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(1379);
                        step = 20;
                        continue;
                    case 2:
                        // selector = (outer ^ ydkbom(1379)) - 115, so XOR results 115 to 118 map
                        // to steps 4, 6, 7 and 8; 116 gives selector 1 and sets outer to 13.
                        selector = outer - 115;
                        step = 18;
                        continue;
                    case 3:
                        outer = ugszaq.ydkbom(44);
                        step = 1;
                        continue;
                    case 4:
                        // seed is 0 to 3 only for branch -120 to -117; for example branch -119
                        // gives seed 1 and the modulo check in step 10.
                        seed = branch + 120;
                        step = 16;
                        continue;
                    case 5:
                        outer = 12;
                        step = 1;
                        continue;
                    case 6:
                        outer = 13;
                        step = 1;
                        continue;
                    case 7:
                        // Reached at entry and when selector is 2, so that case resets both branch
                        // and outer.
                        branch = ugswoz.rhaixh(85);
                        outer = 15;
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // The only path to ugsxix.kreknd that skips the hash: code at or above the
                        // bound leaves at once, otherwise branch becomes -15 for step 0 to XOR.
                        if (code >= (ulong)ugszaq.ydkbom(2373))
                        {
                            step = 22;
                            continue;
                        }
                        branch = -15;
                        step = 0;
                        continue;
                    case 10:
                        // Passing goes to the remainder without the XOR in step 12; failing takes
                        // branch from ugsxpa.fuepli(73).
                        if (code % (ulong)ugszaq.ydkbom(2374) >= (ulong)ugszaq.ydkbom(3))
                        {
                            step = 13;
                            continue;
                        }
                        branch = ugsxpa.fuepli(73);
                        step = 0;
                        continue;
                    case 11:
                        branch = -14;
                        step = 0;
                        continue;
                    case 12:
                        // Alters code, so the handed-over and formatted values include this XOR.
                        code ^= (ulong)ugszaq.ydkbom(2375);
                        step = 13;
                        continue;
                    case 13:
                        remainder = code % (ulong)ugszaq.ydkbom(2376);
                        step = 15;
                        continue;
                    case 14:
                        // Cases -118 to -114 match after this XOR; case -118 sets inner and loops
                        // straight back, so its next case is that value XORed with ydkbom(3260).
                        inner ^= ugszaq.ydkbom(3260);
                        switch (inner)
                        {
                            case -118:
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 60894), code);
                                inner = ugswoz.rhaixh(87);
                                step = 14;
                                continue;
                            case -117:
                                // Hashes the remainder text; the hash feeds only the length test
                                // in case -115.
                                hash = remainder.ToString(ugszat.ydkbow("10", 60347)).GetHashCode();
                                step = 17;
                                continue;
                            case -116:
                                step = 19;
                                continue;
                            case -115:
                                // Hash text of 1 to 11 characters plus the ydkbow result; too
                                // short loops through step 21, long enough hands over.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 57365)))) < ugszaq.ydkbom(4))
                                {
                                    step = 21;
                                    continue;
                                }
                                step = 22;
                                continue;
                            case -114:
                                // Returns the truth of ydkbom(2) and ends this method's chain.
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 15;
                        continue;
                    case 15:
                        // Entry into the inner switch from the remainder step and from any inner
                        // value with no case.
                        inner = ugswoz.rhaixh(80);
                        step = 14;
                        continue;
                    case 16:
                        switch (seed)
                        {
                            case 0:
                                step = 9;
                                continue;
                            case 1:
                                step = 10;
                                continue;
                            case 2:
                                step = 11;
                                continue;
                            case 3:
                                step = 12;
                                continue;
                        }
                        step = 5;
                        continue;
                    case 17:
                        inner = -5;
                        step = 14;
                        continue;
                    case 18:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 19:
                        inner = -6;
                        step = 14;
                        continue;
                    case 20:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 21:
                        inner = -4;
                        step = 14;
                        continue;
                    case 22:
                        // Hands the reduced and possibly XORed code, with the untouched other
                        // arguments, to ugsxix.kreknd.
                        return ugsxix.kreknd(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// First link of a five-method chain; its Check returns a bool or forwards to
    /// LicenseCheckStep08.Check.
    /// </summary>
    internal static class LicenseCheckStep07
    {
        /// <summary>
        /// Same single-stage layout as LicenseCheckStep01, where the branch switch itself holds the
        /// code tests.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // Reduces code; a zero divisor throws and a negative int divisor becomes a large
            // ulong.
            code %= (ulong)ugszaq.ydkbom(2382);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry runs 4, 13, 5, 1, 17, 2 and 15, so the first branch is ugsxpa.fuepli(68) and
            // the first outer is 12.
            int step = 4;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(904);
                        step = 3;
                        continue;
                    case 1:
                        // Together with steps 17 and 2, selector = (outer ^ ydkbom(142)) - 124,
                        // which is 0 to 3 only for XOR results 124 to 127; 126 gives 2 and the
                        // branch switch.
                        mixed = outer ^ ugszaq.ydkbom(142);
                        step = 17;
                        continue;
                    case 2:
                        selector = outer - 124;
                        step = 15;
                        continue;
                    case 3:
                        outer = ugszaq.ydkbom(105);
                        step = 1;
                        continue;
                    case 4:
                        seed = ugsxpa.fuepli(68);
                        step = 13;
                        continue;
                    case 5:
                        outer = 12;
                        step = 1;
                        continue;
                    case 6:
                        outer = 14;
                        step = 1;
                        continue;
                    case 7:
                        // Values -120 to -117 act; any other branch takes outer from ydkbom(93)
                        // and goes back through the selector computation.
                        switch (branch)
                        {
                            case -120:
                                branch = ugsxpa.fuepli(73);
                                step = 0;
                                continue;
                            case -119:
                                // Passing skips the XOR in step 9; failing stores -16 in branch
                                // for step 0 to XOR with ydkbom(904).
                                if (code % (ulong)ugszaq.ydkbom(2384) >= (ulong)ugszaq.ydkbom(1))
                                {
                                    step = 10;
                                    continue;
                                }
                                branch = -16;
                                step = 0;
                                continue;
                            case -118:
                                // At or above the bound the chain moves on to LicenseCheckStep08
                                // without a hash; below it branch becomes -14.
                                if (code >= (ulong)ugszaq.ydkbom(2383))
                                {
                                    step = 19;
                                    continue;
                                }
                                branch = -14;
                                step = 0;
                                continue;
                            case -117:
                                step = 9;
                                continue;
                            default:
                                outer = ugszaq.ydkbom(93);
                                step = 1;
                                continue;
                        }
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Alters code, so LicenseCheckStep08 receives the XORed value.
                        code ^= (ulong)ugszaq.ydkbom(2385);
                        step = 10;
                        continue;
                    case 10:
                        remainder = code % (ulong)ugszaq.ydkbom(2386);
                        step = 12;
                        continue;
                    case 11:
                        // Cases 119 to 123 match after this XOR; case 119 assigns ydkbom(49) and
                        // loops straight back, so that value is XORed before matching.
                        inner ^= ugszaq.ydkbom(1379);
                        switch (inner)
                        {
                            case 119:
                                inner = ugszaq.ydkbom(49);
                                step = 11;
                                continue;
                            case 120:
                                // Formatted text survives only if this method returns;
                                // LicenseCheckStep08 clears message on entry.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 63499), code);
                                step = 14;
                                continue;
                            case 121:
                                // Hashes the remainder text; the following step sets inner to 3
                                // before the next XOR.
                                hash = remainder.ToString(ugszat.ydkbow("10", 61280)).GetHashCode();
                                step = 16;
                                continue;
                            case 122:
                                // Length of the hash text, 1 to 11 characters, plus the ydkbow
                                // result; too short loops through step 18, otherwise forwards.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 63456)))) < ugszaq.ydkbom(4))
                                {
                                    step = 18;
                                    continue;
                                }
                                step = 19;
                                continue;
                            case 123:
                                // Ends the chain with the truth of ydkbom(2).
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 12;
                        continue;
                    case 12:
                        // Entry into the inner switch from the remainder step and from any
                        // unmatched inner value.
                        inner = ugszaq.ydkbom(2);
                        step = 11;
                        continue;
                    case 13:
                        branch = seed;
                        step = 5;
                        continue;
                    case 14:
                        inner = 2;
                        step = 11;
                        continue;
                    case 15:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 16:
                        inner = 3;
                        step = 11;
                        continue;
                    case 17:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 18:
                        inner = 1;
                        step = 11;
                        continue;
                    case 19:
                        // Forwards the code as left here, plus the untouched other arguments.
                        return LicenseCheckStep08.Check(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Second link of the chain started by LicenseCheckStep07; its Check returns a bool or forwards
    /// to LicenseCheckStep09.Check.
    /// </summary>
    internal static class LicenseCheckStep08
    {
        /// <summary>
        /// Single-stage layout: the branch switch at step 6 holds the code tests, and step 7 takes
        /// a new outer instead of restarting.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // Applies its own modulo to the forwarded code, with the same zero and negative
            // divisor rules as the other links.
            code %= (ulong)ugszaq.ydkbom(2387);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry gives branch the value of ugswoz.rhaixh(89) and outer -15 before the first
            // selector.
            int step = 4;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(1153);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(1830);
                        step = 17;
                        continue;
                    case 2:
                        // selector = (outer ^ ydkbom(1830)) + 122, in range only for XOR results
                        // -122 to -119; -121 gives 1 and the branch switch.
                        selector = outer + 122;
                        step = 15;
                        continue;
                    case 3:
                        outer = ugswoz.rhaixh(86);
                        step = 1;
                        continue;
                    case 4:
                        seed = ugswoz.rhaixh(89);
                        step = 13;
                        continue;
                    case 5:
                        outer = -15;
                        step = 1;
                        continue;
                    case 6:
                        // Values -121 to -118 act; any other branch resets outer to -2 and
                        // recomputes selector.
                        switch (branch)
                        {
                            case -121:
                                branch = -14;
                                step = 0;
                                continue;
                            case -120:
                                // Uses the same ydkbom(2374) divisor as the modulo check in
                                // LicenseCheckStep05; passing goes to the remainder, failing takes
                                // branch from ugswoz.rhaixh(86).
                                if (code % (ulong)ugszaq.ydkbom(2374) >= (ulong)ugszaq.ydkbom(7))
                                {
                                    step = 10;
                                    continue;
                                }
                                branch = ugswoz.rhaixh(86);
                                step = 0;
                                continue;
                            case -119:
                                // At or above the bound forwards to LicenseCheckStep09 with no
                                // hash; below it branch becomes -3.
                                if (code >= (ulong)ugszaq.ydkbom(2388))
                                {
                                    step = 19;
                                    continue;
                                }
                                branch = -3;
                                step = 0;
                                continue;
                            case -118:
                                step = 9;
                                continue;
                            default:
                                outer = -2;
                                step = 1;
                                continue;
                        }
                    case 7:
                        outer = ugswoz.rhaixh(85);
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Alters code, so the forwarded and formatted values include this XOR.
                        code ^= (ulong)ugszaq.ydkbom(2389);
                        step = 10;
                        continue;
                    case 10:
                        remainder = code % (ulong)ugszaq.ydkbom(2390);
                        step = 12;
                        continue;
                    case 11:
                        // Cases 117 to 121 match after this XOR; case 117 assigns 9 and loops
                        // straight back, so it selects 9 ^ ydkbom(173).
                        inner ^= ugszaq.ydkbom(173);
                        switch (inner)
                        {
                            case 117:
                                inner = 9;
                                step = 11;
                                continue;
                            case 118:
                                // Hashes the remainder text, then step 14 sets inner from
                                // ydkbom(7).
                                hash = remainder.ToString(ugszat.ydkbow("10", 61123)).GetHashCode();
                                step = 14;
                                continue;
                            case 119:
                                // Length of the hash text plus the ydkbow result; too short loops
                                // through step 16, long enough forwards.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 58379)))) < ugszaq.ydkbom(4))
                                {
                                    step = 16;
                                    continue;
                                }
                                step = 19;
                                continue;
                            case 120:
                                // Overwritten by LicenseCheckStep09 if control later forwards.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 62333), code);
                                step = 18;
                                continue;
                            case 121:
                                // Ends the chain with the truth of ydkbom(2).
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 12;
                        continue;
                    case 12:
                        inner = ugszaq.ydkbom(44);
                        step = 11;
                        continue;
                    case 13:
                        branch = seed;
                        step = 5;
                        continue;
                    case 14:
                        inner = ugszaq.ydkbom(7);
                        step = 11;
                        continue;
                    case 15:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 16:
                        inner = 4;
                        step = 11;
                        continue;
                    case 17:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 18:
                        inner = 5;
                        step = 11;
                        continue;
                    case 19:
                        // Forwards the code as left here, plus the untouched other arguments.
                        return LicenseCheckStep09.Check(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Third link of the chain; its Check returns a bool or forwards to LicenseCheckStep10.Check,
    /// using the two-stage selector and seed layout.
    /// </summary>
    internal static class LicenseCheckStep09
    {
        /// <summary>
        /// The loop exits only by the bool return, the forward, or an exception.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // Reduces the forwarded code again under the same zero and negative divisor rules.
            code %= (ulong)ugszaq.ydkbom(2391);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry sets branch from ydkbom(44) and outer to -7 together.
            int step = 7;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(2573);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(2607);
                        step = 20;
                        continue;
                    case 2:
                        // selector = (outer ^ ydkbom(2607)) + 117, in range only for XOR results
                        // -117 to -114; -117 gives 0 and step 4.
                        selector = outer + 117;
                        step = 18;
                        continue;
                    case 3:
                        outer = ugswoz.rhaixh(89);
                        step = 1;
                        continue;
                    case 4:
                        // seed is 0 to 3 only for branch 124 to 127; 126 gives 2 and the bound
                        // check in step 11.
                        seed = branch - 124;
                        step = 16;
                        continue;
                    case 5:
                        outer = -6;
                        step = 1;
                        continue;
                    case 6:
                        outer = ugswoz.rhaixh(92);
                        step = 1;
                        continue;
                    case 7:
                        branch = ugszaq.ydkbom(44);
                        outer = -7;
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        branch = ugszaq.ydkbom(17);
                        step = 0;
                        continue;
                    case 10:
                        // Passing skips the XOR in step 12; failing stores 11 in branch for step 0
                        // to XOR.
                        if (code % (ulong)ugszaq.ydkbom(2393) >= (ulong)ugszaq.ydkbom(5))
                        {
                            step = 13;
                            continue;
                        }
                        branch = 11;
                        step = 0;
                        continue;
                    case 11:
                        // At or above the bound forwards to LicenseCheckStep10 without a hash;
                        // below it branch becomes 9.
                        if (code >= (ulong)ugszaq.ydkbom(2392))
                        {
                            step = 22;
                            continue;
                        }
                        branch = 9;
                        step = 0;
                        continue;
                    case 12:
                        // Alters code, so LicenseCheckStep10 receives the XORed value.
                        code ^= (ulong)ugszaq.ydkbom(2394);
                        step = 13;
                        continue;
                    case 13:
                        remainder = code % (ulong)ugszaq.ydkbom(2395);
                        step = 15;
                        continue;
                    case 14:
                        // Cases 120 to 124 match after this XOR with ydkbom(1151).
                        inner ^= ugszaq.ydkbom(1151);
                        switch (inner)
                        {
                            case 120:
                                // Here the length test forwards when long enough and otherwise
                                // sets inner to 1 and loops straight back for another XOR; hash is
                                // still 0, printing as one character, if this runs before case
                                // 122.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 63245)))) >= ugszaq.ydkbom(4))
                                {
                                    step = 22;
                                    continue;
                                }
                                inner = 1;
                                step = 14;
                                continue;
                            case 121:
                                step = 17;
                                continue;
                            case 122:
                                // Hashes the remainder text, then step 19 sets inner to 2.
                                hash = remainder.ToString(ugszat.ydkbow("10", 60929)).GetHashCode();
                                step = 19;
                                continue;
                            case 123:
                                // Overwritten by LicenseCheckStep10 if control later forwards.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 63740), code);
                                step = 21;
                                continue;
                            case 124:
                                // Ends the chain with the truth of ydkbom(2).
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 15;
                        continue;
                    case 15:
                        inner = ugszaq.ydkbom(2);
                        step = 14;
                        continue;
                    case 16:
                        switch (seed)
                        {
                            case 0:
                                step = 9;
                                continue;
                            case 1:
                                step = 10;
                                continue;
                            case 2:
                                step = 11;
                                continue;
                            case 3:
                                step = 12;
                                continue;
                        }
                        step = 5;
                        continue;
                    case 17:
                        inner = ugszaq.ydkbom(4);
                        step = 14;
                        continue;
                    case 18:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 19:
                        inner = 2;
                        step = 14;
                        continue;
                    case 20:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 21:
                        inner = 6;
                        step = 14;
                        continue;
                    case 22:
                        // Forwards the code as left here, plus the untouched other arguments.
                        return LicenseCheckStep10.Check(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Fourth link of the chain; its Check returns a bool or forwards to LicenseCheckStep11.Check,
    /// using the two-stage selector and seed layout.
    /// </summary>
    internal static class LicenseCheckStep10
    {
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // Reduces the forwarded code; a zero divisor throws, a negative int divisor becomes a
            // large ulong.
            code %= (ulong)ugszaq.ydkbom(2396);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry sets branch from ydkbom(6) and outer to 5 together.
            int step = 7;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(158);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(911);
                        step = 20;
                        continue;
                    case 2:
                        // selector = (outer ^ ydkbom(911)) - 117, in range only for XOR results
                        // 117 to 120; 119 gives 2 and restarts both registers in step 7.
                        selector = outer - 117;
                        step = 18;
                        continue;
                    case 3:
                        outer = ugszaq.ydkbom(17);
                        step = 1;
                        continue;
                    case 4:
                        // seed is 0 to 3 only for branch 117 to 120; 117 gives 0 and the modulo
                        // check in step 9.
                        seed = branch - 117;
                        step = 16;
                        continue;
                    case 5:
                        outer = ugszaq.ydkbom(44);
                        step = 1;
                        continue;
                    case 6:
                        outer = 11;
                        step = 1;
                        continue;
                    case 7:
                        branch = ugszaq.ydkbom(6);
                        outer = 5;
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Passing skips the XOR in step 12; failing stores 10 in branch for step 0
                        // to XOR with ydkbom(158).
                        if (code % (ulong)ugszaq.ydkbom(2398) >= (ulong)ugszaq.ydkbom(1))
                        {
                            step = 13;
                            continue;
                        }
                        branch = 10;
                        step = 0;
                        continue;
                    case 10:
                        branch = ugszaq.ydkbom(5);
                        step = 0;
                        continue;
                    case 11:
                        // At or above the bound forwards to LicenseCheckStep11 with no hash; below
                        // it branch becomes 7.
                        if (code >= (ulong)ugszaq.ydkbom(2397))
                        {
                            step = 22;
                            continue;
                        }
                        branch = 7;
                        step = 0;
                        continue;
                    case 12:
                        // Alters code, so LicenseCheckStep11 receives the XORed value.
                        code ^= (ulong)ugszaq.ydkbom(2399);
                        step = 13;
                        continue;
                    case 13:
                        remainder = code % (ulong)ugszaq.ydkbom(2400);
                        step = 15;
                        continue;
                    case 14:
                        // Cases 119 to 123 match after this XOR; case 119 assigns 2 and loops
                        // straight back, so it selects 2 ^ ydkbom(1379).
                        inner ^= ugszaq.ydkbom(1379);
                        switch (inner)
                        {
                            case 119:
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 59725), code);
                                inner = 2;
                                step = 14;
                                continue;
                            case 120:
                                step = 17;
                                continue;
                            case 121:
                                // Hashes the remainder text, then step 19 sets inner from
                                // ydkbom(4).
                                hash = remainder.ToString(ugszat.ydkbow("10", 63355)).GetHashCode();
                                step = 19;
                                continue;
                            case 122:
                                // Length of the hash text plus the ydkbow result; too short loops
                                // through step 21, long enough forwards.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 63363)))) < ugszaq.ydkbom(4))
                                {
                                    step = 21;
                                    continue;
                                }
                                step = 22;
                                continue;
                            case 123:
                                // Ends the chain with the truth of ydkbom(2).
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 15;
                        continue;
                    case 15:
                        inner = ugszaq.ydkbom(2);
                        step = 14;
                        continue;
                    case 16:
                        switch (seed)
                        {
                            case 0:
                                step = 9;
                                continue;
                            case 1:
                                step = 10;
                                continue;
                            case 2:
                                step = 11;
                                continue;
                            case 3:
                                step = 12;
                                continue;
                        }
                        step = 5;
                        continue;
                    case 17:
                        inner = 1;
                        step = 14;
                        continue;
                    case 18:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 19:
                        inner = ugszaq.ydkbom(4);
                        step = 14;
                        continue;
                    case 20:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 21:
                        inner = 14;
                        step = 14;
                        continue;
                    case 22:
                        // Forwards the code as left here, plus the untouched other arguments.
                        return LicenseCheckStep11.Check(code, first, second, assembly, out message);
                }
            }
        }
    }

    /// <summary>
    /// Last link of the chain started by LicenseCheckStep07; its Check returns a bool or hands over
    /// to ugsxjd.yuuacx.
    /// </summary>
    internal static class LicenseCheckStep11
    {
        /// <summary>
        /// Single-stage layout like LicenseCheckStep07, with the code tests inside the branch
        /// switch at step 6.
        /// </summary>
        internal static bool Check(ulong code, string first, string second, Assembly assembly, out string message)
        {
            int hash = default;
            // Reduces the forwarded code under the same zero and negative divisor rules.
            code %= (ulong)ugszaq.ydkbom(2401);
            message = null;
            ulong remainder = 0;
            int inner = 0, branch = 0, outer = 0, mixed = 0, selector = 0, seed = 0;
            // Entry gives branch the value of ugsxce.ishxmn(115) and outer 3 before the first
            // selector.
            int step = 4;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= ugszaq.ydkbom(173);
                        step = 3;
                        continue;
                    case 1:
                        mixed = outer ^ ugszaq.ydkbom(1379);
                        step = 17;
                        continue;
                    case 2:
                        // selector = (outer ^ ydkbom(1379)) - 119, in range only for XOR results
                        // 119 to 122; 120 gives 1 and the branch switch.
                        selector = outer - 119;
                        step = 15;
                        continue;
                    case 3:
                        outer = ugszaq.ydkbom(0);
                        step = 1;
                        continue;
                    case 4:
                        seed = ugsxce.ishxmn(115);
                        step = 13;
                        continue;
                    case 5:
                        outer = 3;
                        step = 1;
                        continue;
                    case 6:
                        // Values -114 to -111 act; any other branch sets outer to 14 and
                        // recomputes selector.
                        switch (branch)
                        {
                            case -114:
                                // At or above the bound hands over to ugsxjd.yuuacx with no hash;
                                // below it branch comes from ugsxpa.fuepli(73).
                                if (code >= (ulong)ugszaq.ydkbom(2402))
                                {
                                    step = 19;
                                    continue;
                                }
                                branch = ugsxpa.fuepli(73);
                                step = 0;
                                continue;
                            case -113:
                                // Passing skips the XOR in step 9; failing stores -19 in branch
                                // for step 0 to XOR with ydkbom(173).
                                if (code % (ulong)ugszaq.ydkbom(2403) >= (ulong)ugszaq.ydkbom(6))
                                {
                                    step = 10;
                                    continue;
                                }
                                branch = -19;
                                step = 0;
                                continue;
                            case -112:
                                branch = -20;
                                step = 0;
                                continue;
                            case -111:
                                step = 9;
                                continue;
                            default:
                                outer = 14;
                                step = 1;
                                continue;
                        }
                    case 7:
                        outer = 0;
                        step = 1;
                        continue;
                    case 8:
                        step = 0;
                        continue;
                    case 9:
                        // Alters code, so the handed-over and formatted values include this XOR.
                        code ^= (ulong)ugszaq.ydkbom(2404);
                        step = 10;
                        continue;
                    case 10:
                        remainder = code % (ulong)ugszaq.ydkbom(2405);
                        step = 12;
                        continue;
                    case 11:
                        // Cases 118 to 122 match after this XOR; case 118 assigns 10 and loops
                        // straight back, so it selects 10 ^ ydkbom(173).
                        inner ^= ugszaq.ydkbom(173);
                        switch (inner)
                        {
                            case 118:
                                inner = 10;
                                step = 11;
                                continue;
                            case 119:
                                // Length of the hash text plus the ydkbow result; too short loops
                                // through step 14, long enough hands over.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), ugszat.ydkbow("", 58249)))) < ugszaq.ydkbom(4))
                                {
                                    step = 14;
                                    continue;
                                }
                                step = 19;
                                continue;
                            case 120:
                                // Kept only if this method returns; the method it hands over to
                                // may overwrite the out value.
                                message = string.Format(ugszat.ydkbow("Rejected: {0:X8}", 57432), code);
                                step = 16;
                                continue;
                            case 121:
                                // Hashes the remainder text, then step 18 sets inner to 11.
                                hash = remainder.ToString(ugszat.ydkbow("10", 58107)).GetHashCode();
                                step = 18;
                                continue;
                            case 122:
                                // Ends this chain with the truth of ydkbom(2).
                                return ugszaq.ydkbom(2) != 0;
                        }
                        step = 12;
                        continue;
                    case 12:
                        inner = ugszaq.ydkbom(6);
                        step = 11;
                        continue;
                    case 13:
                        branch = seed;
                        step = 5;
                        continue;
                    case 14:
                        inner = ugszaq.ydkbom(5);
                        step = 11;
                        continue;
                    case 15:
                        switch (selector)
                        {
                            case 0:
                                step = 4;
                                continue;
                            case 1:
                                step = 6;
                                continue;
                            case 2:
                                step = 7;
                                continue;
                            case 3:
                                step = 8;
                                continue;
                        }
                        step = 3;
                        continue;
                    case 16:
                        inner = 6;
                        step = 11;
                        continue;
                    case 17:
                        outer = mixed;
                        step = 2;
                        continue;
                    case 18:
                        inner = 11;
                        step = 11;
                        continue;
                    case 19:
                        // Hands the reduced and possibly XORed code, with the untouched other
                        // arguments, to ugsxjd.yuuacx.
                        return ugsxjd.yuuacx(code, first, second, assembly, out message);
                }
            }
        }
    }
}
